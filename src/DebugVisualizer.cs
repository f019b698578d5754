namespace XmlVisualizer
{
  using System.Windows.Forms;
  using System.IO;
  using Microsoft.VisualStudio.DebuggerVisualizers;

  public class DebugVisualizer : DialogDebuggerVisualizer
  {
    protected override void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider)
    {
      string sourceData;

      // ToString() on the debuggee object gives the XML text shown in the viewer.
      sourceData = objectProvider.GetObject().ToString();

      string xml = Visualizer.ShowModal_LoadXmlFromString(sourceData, objectProvider.IsObjectReplaceable, true);

      // ReplaceObject on Visualizer decides write-back after the modal dialog closes; only then is
      // the edited text sent back into the debugged program.
      if (Visualizer.ReplaceObject())
      {
        StringReader stringReader;

        stringReader = new StringReader(xml);
        objectProvider.ReplaceObject(stringReader.ReadToEnd());
        stringReader.Close();
      }
    }
  }  
}
