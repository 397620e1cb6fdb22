/*
 * Wraps an offscreen WebBrowser so that pages or HTML text can be loaded synchronously. Each load
 * sets _browserLoading, starts the navigation and pumps messages with Application.DoEvents until
 * the DocumentCompleted handler clears the flag. The calling thread must therefore be able to host
 * the control.
 */
using System;
using System.Windows.Forms;

class HiddenWebBrowser : IDisposable
{
 public AddTrafficEventHandler AddTrafficCount;
 public WebBrowser _webBrowser;
 public bool _browserLoading;

public delegate void AddTrafficEventHandler(int bytes);

 public HiddenWebBrowser()
 {
  _browserLoading = false;
  _webBrowser = new WebBrowser();
  _webBrowser.ScriptErrorsSuppressed = true;
  _webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser_DocumentCompleted);
 }


 public HtmlDocument Document {
  get {
   return _webBrowser.Document;
  }
 }
 public string DocumentUrl {
  get {
   if (_webBrowser.Url!=null)
    return _webBrowser.Url.ToString();
   return "";
  }
 }



 public void WaitForLoad() {
  while (_browserLoading) Application.DoEvents();
 }

 // Navigate to the given URL and wait for it to load
 public HtmlDocument Navigate(string url) {
  _browserLoading = true;
  // Loads an empty page and waits for it before loading the target.
  _webBrowser.Navigate("");
  while (_browserLoading) Application.DoEvents();

  _browserLoading = true;
  _webBrowser.Navigate(url);

  while (_browserLoading) Application.DoEvents();
  return _webBrowser.Document;
 }

 public HtmlDocument GetDocument(string text) {
  _browserLoading = true;
  // Setting DocumentText parses the string as a page. The method returns after DocumentCompleted
  // fires.
  _webBrowser.DocumentText = text;

  while (_browserLoading) Application.DoEvents();
  return _webBrowser.Document;
 }

 public void InvokeMember(HtmlElement element, string member) {
  _browserLoading = true;
  element.InvokeMember(member);
  while (_browserLoading && _webBrowser.IsBusy) Application.DoEvents();
  _browserLoading = false;
 }

 /// <summary>
 /// Any completed document clears the flag and ends the current wait.
 /// </summary>
 void webBrowser_DocumentCompleted(Object sender, WebBrowserDocumentCompletedEventArgs e) {
  _browserLoading = false;
 }

 protected virtual void Dispose(bool disposing) {
 }

 public void Dispose() {
  Dispose(true);
  GC.SuppressFinalize(this);
 }
}
