// Stand-in for the device's soft keyboard (Microsoft.WindowsCE.Forms.InputPanel): this platform
// has none, so it only keeps whether the program asked for it to be shown.
namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel
    {
        public bool Enabled { get; set; }
    }
}
