/*
 * Static helpers: a name-clash check between two memberships, a checked cast for property values,
 * and SHA-256-based Guids that come out the same for the same input, built from a container id, a
 * type name and an element name.
 */
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Root.Namespaces;
using Newtonsoft.Json.Serialization;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace KerML_Interfaces.Utils
{
    public class GeneralUtils
    {

        /// <summary>
        /// Returns true when the memberships can coexist. That is the case if other or either
        /// member element is null, or if neither element's runtime type is assignable from the
        /// other's. Otherwise neither of one's names (short name, name) may equal either of
        /// other's. E.g. two same-type elements where one.MemberName is "x" and
        /// other.MemberShortName is "x" give false.
        /// </summary>
        public static bool AreMembershipsDistinguishable(IMembership one, IMembership other)
        {
            //from KerML: Two Featuring Memberships having the same
            //effective name is well-formed if neither of the featured
            //Features is a subtype of the other.
            // This must be used in membership tables
            // and when assigning members to features (featuring)

            return other == null || one.MemberElement == null || other.MemberElement == null ? true :
                (!one.MemberElement.GetType().IsAssignableFrom(other.MemberElement.GetType()) &&
                  !other.MemberElement.GetType().IsAssignableFrom(one.MemberElement.GetType())) ||
                  (one.MemberShortName == null || one.MemberShortName != other.MemberShortName && one.MemberShortName != other.MemberName) &&
                  (one.MemberName == null || one.MemberName != other.MemberShortName && one.MemberName != other.MemberName);
        }

        /// <summary>
        /// Null passes through as null; a value of the wrong type throws ArgumentException naming
        /// the property and the expected type.
        /// </summary>
        public static T EnsureType<T>(object value, string propertyName) where T : class
        {
            if (value is null)
            {
                return null;
            }
            else if (value is T typedvalue)
            {
                return typedvalue;
            }
            else
            {
                throw new ArgumentException($"{propertyName} must be of type {typeof(T).Name}");
            }
        }


        /// <summary>
        /// The separators keep the three parts apart in the hashed text, so equal inputs always
        /// give the same Guid.
        /// </summary>
        public static Guid MakeGuidFromInstanceInformation(string containerId, string typeName, string elementNameOrClose)
        {
            return DeterministicGuidFromString($"{containerId}>{typeName}:{elementNameOrClose}");
        }

        /// <summary>
        /// Takes the SHA-256 hash of the UTF-8 bytes and uses the first 16 of its 32 bytes, so
        /// equal strings always give equal Guids.
        /// </summary>
        public static Guid DeterministicGuidFromString(string input)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] bytes = sha.ComputeHash(Encoding.UTF8.GetBytes(input));
                return new Guid(bytes.Take(16).ToArray());
            }
        }
    }

}
