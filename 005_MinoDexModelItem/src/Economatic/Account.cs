/*
 * A plain account record that pairs a code with a name.
 */
namespace MinoDex.Model.Item.Economatic
{
    public class Account
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }
}
