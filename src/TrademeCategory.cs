/*
 * A named, numbered category node whose Children array starts empty rather than null; Dispose
 * drops the reference to the children without disposing them.
 */
using System;

class TrademeCategory : IDisposable
{
    public string Name;
    public int ID;
    public TrademeCategory[] Children = null;
    public TrademeCategory()
    {
        Array.Resize(ref Children, 0);
        Name = "";
        ID = 0;
    }
    public TrademeCategory(string name, int id)
    {
        Array.Resize(ref Children, 0);
        Name = name;
        ID = id;
    }

    protected virtual void Dispose(bool disposing)
    {
        Children = null;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
