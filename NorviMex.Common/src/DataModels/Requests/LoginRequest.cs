/*
 * Username and password sent to log in, serialized under lowercase JSON names; neither value is
 * checked.
 */
using Newtonsoft.Json;

namespace NorviMex.Common.DataModels.Requests
{
    public class LoginRequest
    {
        [JsonProperty("username")]
        public string Username { get; set; }
        
        [JsonProperty("password")]
        public string Password { get; set; }

        public LoginRequest(string username, string password)
        {
            this.Username = username;
            this.Password = password;
        }
    }
}
