/*
 * Holds a three-part version number and release details, and fetches the latest release from a URL
 * in one of two ways. GetLatest(url, handler) runs do_get_version on a background STA thread; that
 * method loads the downloaded page into a HiddenWebBrowser, reads elements by id into this object,
 * and then raises VersionRetrieved. GetLatest(url) runs on the caller's thread through
 * do_get_version_now, which expects plain text with the version on the first line and an update
 * URL on the second. Both paths wait on WebInterface.busy before reading its error and
 * response_data.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;

public class AppVersion : IDisposable
{
 /// <summary>
 /// Parts of the version. The constructor and SetVersion resize it to three, and Compare, IsZero
 /// and ToString rely on that length.
 /// </summary>
 public int[] version;
 public string url, filename;
 public string update_url;
 public bool has_version;

 public event EventHandler VersionRetrieved;
 public Thread thread;
 public Int64 file_size;
 public DateTime release_date;
 public string description;

 public AppVersion()
 {
  // Array.Resize on a null reference allocates a new array of length 3.
  Array.Resize(ref this.version, 3);
  Array.Clear(this.version, 0, 3);
  this.filename = "";
  this.file_size = 0;
  this.release_date = DateTime.MinValue;
  this.description = "";
 }

 protected virtual void Dispose(bool disposing) {
 }

 public void Dispose() {
  Dispose(true);
  GC.SuppressFinalize(this);
 }

 /// <summary>
 /// Parses at most three dot-separated parts. Missing parts keep their previous values, and a part
 /// that fails Convert.ToInt16 becomes 0. For example, "1.x.3" gives [1,0,3], "70000.1" gives
 /// [0,1,…] because of the overflow, and "2.5" leaves the third slot unchanged.
 /// </summary>
 public void SetVersion(string version_text, string update_url)
 {
  Array.Resize(ref this.version, 3);
  string[] splits = version_text.Split(".".ToCharArray());
  for (int i = 0; i < 3; i++)
  {
   if (i >= splits.Length) break; 
   try
   {
    this.version[i] = Convert.ToInt16(splits[i]);
   }
   catch (Exception)
   {
    this.version[i] = 0;
   }
  }
  this.has_version = true;
  this.update_url = update_url;
 }

 public void Copy(AppVersion av)
 {
  // Assigns the array reference, so both objects then refer to the same version array.
  this.version = av.version;
  this.url = av.url;
  this.update_url = av.update_url;
  this.filename = av.filename;
  this.has_version = av.has_version;
  this.file_size = av.file_size;
  this.release_date = av.release_date;
  this.description = av.description;
 }

 /// <summary>
 /// Joins the three parts with dots; for example, [1,2,0] gives "1.2.0".
 /// </summary>
 public string ToString()
 {
  string ret;
  int i;
  ret = "";
  for (i = 0; i < 3; i++)
  {
   if (i != 0)
    ret += ".";
   ret += version[i];
  }
  return ret;
 }

 /// <summary>
 /// Compares part by part from the first and returns at the first difference. For example, 1.10.0
 /// against 1.9.5 returns 1 at the second part.
 /// </summary>
 public static int Compare(AppVersion first, AppVersion second)
 {
  for (int i = 0; i < 3; i++)
  {
   if (first.version[i] > second.version[i]) return 1;
   else if (first.version[i] < second.version[i]) return -1;
  }
  return 0;
 }

 /// <summary>
 /// True when no part is positive.
 /// </summary>
 public bool IsZero()
 {
  for (int i = 0; i < 3; i++)
  {
   if (version[i] > 0) return false;
  }
  return true;
 }

 public void Cancel()
 {
  if (this.thread.IsAlive) this.thread.Abort();
 }

 /// <summary>
 /// The handler is added on every call, so repeated calls leave several handlers that all fire on
 /// each retrieval.
 /// </summary>
 public void GetLatest(string url, EventHandler event_handler)
 {
  this.url = url;
  this.VersionRetrieved += event_handler;

  this.thread = new Thread(new ThreadStart(this.do_get_version));
  // STA is required because do_get_version creates a WebBrowser control.
  this.thread.SetApartmentState(ApartmentState.STA);

  // always drop the priority of the thread
  // so that it doesn't slow down the entire app
  this.thread.Priority = ThreadPriority.BelowNormal;
  // As a background thread, it does not keep the process alive at exit.
  this.thread.IsBackground = true;
  this.thread.Start();
 }


 public AppVersion GetLatest(string url)
 {
  this.url = url;

  return this.do_get_version_now();
 }

 /// <summary>
 /// Elements that are absent from the page leave the matching fields unchanged.
 /// </summary>
 private void do_get_version()
 {
  HtmlElement element;
  HtmlDocument document;
  HiddenWebBrowser hwb;
  AppVersion av=null;
  WebInterface wi=null;

  hwb = null;
  document = null;
  element = null;
  av = new AppVersion();
  wi = new WebInterface(10000, new System.Net.CookieContainer());

  // The result is read from WebInterface's static fields once busy clears.
  WebInterface.get(this.url);
  while (WebInterface.busy) { }

  if (!WebInterface.error)
  {
   hwb = new HiddenWebBrowser();
   document = hwb.GetDocument(WebInterface.response_data);

   element = document.GetElementById("release_version");
   // Clears update_url on this path.
   if (element != null) this.SetVersion(element.InnerText, "");


   element = document.GetElementById("release_filepath");
   // Overwrites url with the release file path, so it no longer holds the page address.
   if (element != null) this.url = element.InnerText.Trim();

   element = document.GetElementById("release_filename");
   if (element != null) this.filename = element.InnerText.Trim();

   element = document.GetElementById("release_filesize");
   if (element != null) this.file_size = Utilities.Strings.ToInt(element.InnerText.Trim());

   element = document.GetElementById("release_date");
   if (element != null)
   {
    try
    {
     // An unparsable date keeps the previous value, which is MinValue on a fresh instance.
     this.release_date = Convert.ToDateTime(element.InnerText.Trim());
    }
    catch(Exception) {}
   }

   element = document.GetElementById("release_description");
   if (element != null)
   {
    this.description = element.InnerText.Trim().Replace("<br>", "\r\n");
   }

   // Set whenever the request succeeded, even if no release_version element was found.
   this.has_version = true;
  }
  else
  {
   this.has_version = false;
  }
  
  // Raised on the background thread, so handlers that touch controls must marshal to the UI
  // thread.
  if (this.VersionRetrieved != null) this.VersionRetrieved(this, new EventArgs());
 }

 private AppVersion do_get_version_now()
 {
  string[] splits;
  AppVersion av=null;
  WebInterface wi=null;
  splits = null;

  av = new AppVersion();
  wi = new WebInterface(10000, new System.Net.CookieContainer());

  WebInterface.get(this.url);
  while (WebInterface.busy) { }

  if (!WebInterface.error)
  {
   // For example, "1.4.2\nX" gives version [1,4,2] and update_url "X". Fewer than two lines counts
   // as no version.
   splits = WebInterface.response_data.Split("\n".ToCharArray());
   if (splits.Length >= 2)
   {
    this.SetVersion(splits[0], splits[1]);
    this.has_version = true;
   }
   else this.has_version = false;
  }
  else this.has_version = false;

  // Returns a separate object with the same values, while this object also keeps the result.
  av.Copy(this);
  return av;
 }
}
