// Stand-in for the ModernWpfUI package, which is not served here: its SimpleStackPanel as a plain
// StackPanel, and the xmlns that the pages use for it.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.modernwpf.com/2019", "ModernWpf.Controls")]

namespace ModernWpf.Controls {

    /// <summary>
    /// A plain StackPanel under ModernWpf's name.
    /// </summary>
    public class SimpleStackPanel : StackPanel {
    }

}
