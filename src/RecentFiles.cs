/*
 * Keeps a most-recent-first list of file paths, capped at MaxFiles, and mirrors it as drop-down
 * items under one ToolStripMenuItem. Update moves an existing file to the front or inserts a new
 * one. Add inserts only new files at the front, dropping the oldest when full. AddToEnd appends
 * only when there is room. Each method rebuilds the items, shortens long paths and wires clicks to
 * MenuItem_Clicked, which moves the file to the front and raises File_Clicked. With no menu, the
 * methods return without changing the list.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;

class RecentFiles : IDisposable
{
 public string[] Filenames;
 public int MaxFiles;
 public int MaxMenuFileLength;

 /// <summary>
 /// Inside this class, this nested type hides System.EventArgs, which is why the click handler
 /// names System.EventArgs explicitly.
 /// </summary>
 public class EventArgs {
  public int Index;
  public string Filename;

  public EventArgs(EventArgs args) {
   Index = args.Index;
   Filename = args.Filename;
  }

  public EventArgs(int index, string filename) {
   Index = index;
   Filename = filename;
  }
  public EventArgs() {
   Index = -1;
   Filename = "";
  }
 }
 public delegate void ClickedEventHandler(object sender, EventArgs e);
 public ClickedEventHandler File_Clicked;

 private ToolStripMenuItem menu;

 public RecentFiles(ToolStripMenuItem m) {
  menu = m;
  menu.DropDownItems.Clear();
  Array.Resize(ref Filenames, 0);
  menu.Enabled = false;
  MaxFiles = 8;
  MaxMenuFileLength = 60;
 }

 public RecentFiles() {
  Array.Resize(ref Filenames, 0);
  menu = null;
  MaxFiles = 8;
  MaxMenuFileLength = 60;
 }

 public void Clear() {
  Array.Resize(ref Filenames, 0);
  menu.DropDownItems.Clear();
  menu.Enabled = false;
 }

 public void Update(string file) {
  string str = null;
  if (menu == null) return;
  menu.Enabled = true;

  int i;
  for (i = 0; i < Filenames.Length; i++) {
   // Shifts the entries ahead of the match down one and puts the match first; for example, [a,b,c]
   // updated with c becomes [c,a,b]. Setting i to MaxFiles ends the loop so that the append branch
   // below is skipped.
   if (file == Filenames[i]) {
    for (int j = i; j > 0; j--) Filenames[j] = Filenames[j - 1];
    Filenames[0] = file;
    i = MaxFiles;
   }
  }
  // A new file grows the list by one at the front; the trim below then drops the oldest entry once
  // the list exceeds MaxFiles.
  if (i == Filenames.Length) {
   Array.Resize(ref Filenames, Filenames.Length + 1);
   for (int j = Filenames.Length - 1; j > 0; j--) Filenames[j] = Filenames[j - 1];
   Filenames[0] = file;
  }
  if (Filenames.Length > MaxFiles) {
   Array.Resize(ref Filenames, MaxFiles);
  }
  menu.DropDownItems.Clear();
  for (int k = 0; k < Filenames.Length; k++) {
    str = Filenames[k];
    // Keeps the first three characters and the tail from a backslash found at least 6 characters
    // past the cut point. For an 80-character path with a limit of 60, the search starts at index
    // 26, so the result is at most 60 characters. A path with no such backslash is shown in full.
    if (str.Length > MaxMenuFileLength) {
       int j = str.IndexOf("\\", str.Length - MaxMenuFileLength + 6);
       if (j >= 0)
        str = str.Substring(0, 3) + "..." + 
            str.Substring(j, str.Length - j);
    }
    menu.DropDownItems.Add(str);
    // Items are rebuilt in list order, so an item's menu index equals its position in Filenames.
    menu.DropDownItems[k].Click += MenuItem_Clicked;
  }
 }

 public void Add(string file) {
  string str = null;
  if (menu == null) return;
  menu.Enabled = true;

  for (int i = 0; i < Filenames.Length; i++) {
   if (file == Filenames[i]) return;
  }
  // When the list is full, it is not grown, so the shift overwrites the last (oldest) entry.
  if (Filenames.Length < MaxFiles) Array.Resize(ref Filenames, Filenames.Length + 1);
  for (int j = Filenames.Length - 1; j > 0; j--) Filenames[j] = Filenames[j - 1];
  Filenames[0] = file;

  menu.DropDownItems.Clear();
  for (int k = 0; k < Filenames.Length; k++) {
    str = Filenames[k];
    if (str.Length > MaxMenuFileLength) {
       int j = str.IndexOf("\\", str.Length - MaxMenuFileLength + 6);
       if (j >= 0)
        str = str.Substring(0, 3) + "..." + 
            str.Substring(j, str.Length - j);
    }
    menu.DropDownItems.Add(str);
    menu.DropDownItems[k].Click += MenuItem_Clicked;
  }
 }

 public void AddToEnd(string file) {
  string str = null;
  if (menu == null) return;
  menu.Enabled = true;

  for (int i = 0; i < Filenames.Length; i++) {
   if (file == Filenames[i]) return;
  }
  // When the list is full, the file is ignored.
  if (Filenames.Length < MaxFiles) {
   Array.Resize(ref Filenames, Filenames.Length + 1);
   Filenames[Filenames.Length - 1] = file;

   menu.DropDownItems.Clear();
   for (int k = 0; k < Filenames.Length; k++) {
    str = Filenames[k];
    if (str.Length > MaxMenuFileLength) {
       int j = str.IndexOf("\\", str.Length - MaxMenuFileLength + 6);
       if (j >= 0)
        str = str.Substring(0, 3) + "..." + 
            str.Substring(j, str.Length - j);
    }
    menu.DropDownItems.Add(str);
    menu.DropDownItems[k].Click += MenuItem_Clicked;
   }
  }
 }

 void MenuItem_Clicked(object sender, System.EventArgs e) {
  int n;
  string file = null;
  n = menu.DropDownItems.IndexOf((ToolStripItem)sender);
  if (n >= 0 && n < Filenames.Length) {
   file = Filenames[n];
   // Moves the file to the front before raising the event, which still carries its old index n.
   Update(file);
   File_Clicked(this, new EventArgs(n, file));
  }
 }

 protected virtual void Dispose(bool disposing) {
  if (disposing) {
   // Disposing only empties the list; the menu items are left in place.
   Array.Resize(ref Filenames, 0);
  }
 }

 public void Dispose() {
  Dispose(true);
  GC.SuppressFinalize(this);
 }
}
