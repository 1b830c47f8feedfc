/*
 * Option subtype that BaseRequest picks out of its options and adds to each outgoing message's
 * headers.
 */
namespace Torrinix.Graph
{
    public class HeaderOption : Option
    {
        public HeaderOption(string name, string value) : base(name, value)
        {

        }
    }
}
