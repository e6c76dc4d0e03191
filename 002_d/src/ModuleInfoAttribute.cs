/*
 * Attribute holding a count and a string, both set by its constructor.
 */
using System;

namespace d
{
  public partial class ModuleInfoAttribute : Attribute
  {
    public string ns;
    public int count;

    public ModuleInfoAttribute(int count, string ns)
    {
      this.count = count;
      this.ns = ns;
    }
  }
}
