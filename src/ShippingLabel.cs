using System;

public class ShippingLabel : IDisposable 
{
    public string name, address;

    public ShippingLabel()
    {
        name = "";
        address = "";
    }

    /// <summary>
    /// Copies both fields from l. A null l throws NullReferenceException.
    /// </summary>
    public ShippingLabel(ShippingLabel l)
    {
        name = l.name;
        address = l.address;
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
