/*
 * Holds one e-mail template as three public strings: a name, a subject and a body. The
 * parameterless constructor starts all three as empty strings, and Cleanup has no work, so
 * disposal only suppresses finalization.
 */
using System;

public class EmailTemplate : IDisposable
{
    public string name;
    public string subject;
    public string body;

    public EmailTemplate(string name, string subject, string body) {
        this.name = name;
        this.subject = subject;
        this.body = body;
    }
    public EmailTemplate()
    {
        this.name = "";
        this.subject = "";
        this.body = "";
    }
    private void Cleanup()
    {
        // data
    }
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            Cleanup();
        }
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

}
