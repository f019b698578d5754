/*
 * Displays the debugged object's text as XML in a modal text box and writes any edited text back
 * as the replacement object. Both static methods share one text box, so the dialog must be shown
 * before asking whether to replace.
 */
namespace XmlVisualizer
{
  using System.Windows.Forms;
  using System.IO;
  using Microsoft.VisualStudio.DebuggerVisualizers;
  using System.Xml.Linq;

  public class DebugVisualizer : DialogDebuggerVisualizer
  {
    protected override void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider)
    {
      string sourceData;

      sourceData = objectProvider.GetObject().ToString();

      // With indent true, the text is reparsed and reformatted, so it must be well-formed XML;
      // editing is allowed only when the object can be replaced.
      string xml = Visualizer.ShowModal_LoadXmlFromString(sourceData, objectProvider.IsObjectReplaceable, true);

      if (Visualizer.ReplaceObject())
      {
        StringReader stringReader;

        stringReader = new StringReader(xml);
        objectProvider.ReplaceObject(stringReader.ReadToEnd());
        stringReader.Close();
      }
    }
  }  

  public class Visualizer
  {
    private static TextBox textBox;

    public static string ShowModal_LoadXmlFromString(string xml, bool editable, bool indent)
    {
      textBox = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, ReadOnly = !editable };
      textBox.Text = indent ? XDocument.Parse(xml).ToString() : xml;
      new Form { Controls = { textBox } }.ShowDialog();
      return textBox.Text;
    }

    public static bool ReplaceObject()
    {
      // Setting Text in code clears Modified, so this is true only after the user edits in the
      // dialog.
      return textBox.Modified;
    }
  }
}
