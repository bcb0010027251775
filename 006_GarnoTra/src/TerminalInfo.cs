/*
 * Pairs a descriptor label with its text content for one item of terminal information.
 */
namespace GarnoTra
{
    internal class TerminalInfo
    {
        public TerminalInfo(string descriptor, string content)
        {
            Descriptor = descriptor;
            Content = content;
        }

        public string Descriptor { get; set; }
        public string Content { get; set; }
    }
}
