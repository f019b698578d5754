// Stand-in for Visual Studio: its visualizer API, and Main as its debugger.
namespace Microsoft.VisualStudio.DebuggerVisualizers
{
  public interface IDialogVisualizerService { }

  public interface IVisualizerObjectProvider
  {
    bool IsObjectReplaceable { get; }
    object GetObject();
    void ReplaceObject(object newObject);
  }

  public abstract class DialogDebuggerVisualizer : IVisualizerObjectProvider
  {
    private object value;

    public bool IsObjectReplaceable => true;

    public object GetObject() => value;

    public void ReplaceObject(object newObject) => value = newObject;

    protected abstract void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider);

    public static void Main(string[] args)
    {
      DialogDebuggerVisualizer debugger = new XmlVisualizer.DebugVisualizer();

      debugger.value = args[0];
      // Passes null as the window service, unlike Visual Studio, which supplies one to Show.
      debugger.Show(null, debugger);
      System.Console.WriteLine(debugger.value);
    }
  }
}
