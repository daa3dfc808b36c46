/*
 * Access code for one year, optionally tied to a user through the nullable UserId and its User
 * navigation.
 */
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Stem
{
    public class RegistrationAccessCodes
    {
      
        public int Id { get; set; }
        public string AccessCode { get; set; }
        public int? UserId { get; set; }
        public int Year { get; set; }

        public User User { get; set; }
       
    }
}
