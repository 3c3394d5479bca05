/*
 * Holds one data column's default settings (name, active flag, factor text and colour), which
 * ClassDefaultValues creates, edits and saves to and loads from ClassInit.
 */
namespace ConsumptionCalc
{
  public class ClassDefaultEntry
  {
    public string Name                     // Name
    {
      get;
      set;
    }
    public System.Boolean Active           // Activate value
    {
      get;
      set;
    }
    public string Factor                   // Factor
    {
      get;
      set;
    }
    public System.Drawing.Color Color      // Color
    {
      get;
      set;
    }
  }
}
