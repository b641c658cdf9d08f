/*
 * Registration data for a new account: name, email, gender and password. Name is serialized as
 * fullname, the others under their default names, and no value is checked.
 */
using NorviMex.Common.DataModels.Enumerations;
using Newtonsoft.Json;

namespace NorviMex.Common.DataModels.Requests
{
    public class NorviMexRegistrationRequest
    {
        [JsonProperty("fullname")]
        public string Name { get; set; }

        public string Email { get; set; }

        public Gender Gender { get; set; }

        public string Password { get; set; }

        public NorviMexRegistrationRequest(string name, string email, Gender gender, string password)
        {
            this.Name = name;
            this.Email = email;
            this.Gender = gender;
            this.Password = password;
        }
    }
}
