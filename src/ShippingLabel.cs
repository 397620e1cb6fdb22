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
    /// Copies both fields from source. A null source throws NullReferenceException.
    /// </summary>
    public ShippingLabel(ShippingLabel source)
    {
        name = source.name;
        address = source.address;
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
