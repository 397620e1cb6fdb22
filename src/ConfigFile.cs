/*
 * Keeps an INI-style store of named sections, each holding label/value items, in two nested arrays
 * that grow one slot at a time. read_file clears the store and rebuilds it line by line through
 * add_data, and write_file turns it back into lines; get_data and section_exists match labels
 * exactly and case-sensitively. Line breaks inside values are held as a marker so each item stays
 * on one line. When encode is set, reading and writing shift every character code by 9, so the
 * flag must match between a write and the later read.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

partial class ConfigFile : IDisposable
{
    /// <summary>
    /// One label=value pair; value holds the stored form, with CRLF already replaced by the marker.
    /// </summary>
    private class Item
    {
        public string label;
        public string value;

        public Item()
        {
        }
    }

    private class Section
    {
        public string label;
        public Item[] items;

        public Section()
        {
        }
    }

    /// <summary>
    /// Set before read_file or write_file; it switches the shift-by-9 character coding for both.
    /// </summary>
    public bool encode;
    /// <summary>
    /// Starts as an empty array, so lookups on a new object find nothing instead of hitting null.
    /// </summary>
    private Section[] sections;

    public ConfigFile() {
        // clear it
        Array.Resize(ref sections, 0);
        this.encode = false;
    }
    private void Cleanup()
    {
        // data
        Array.Resize(ref sections, 0);
    }
    public bool section_exists(string sec)
    {
        // check if section exists
        int s = 0;
        while (s < sections.Length)
        {
            if (sec == sections[s].label) { return true; }
            s++;
        }
        return false;
    }

    /// <summary>
    /// Only spaces are removed, so a line holding a tab is not blank and will be parsed as a data
    /// line.
    /// </summary>
    private bool isBlank(string line)
    {
        // test if line is blank
        string tmp = line.Replace(" ", "");
        if (tmp.Length == 0) { return true; } else { return false; }
    }
    /// <summary>
    /// Spaces anywhere are ignored, so " [ Main ] " counts as a section header.
    /// </summary>
    private bool isSection(string line)
    {
        // test if line is a section
        string tmp = line.Replace(" ", "");
        if (tmp.Length == 0) { return false; }
        if (tmp.Substring(0, 1) == "[" && tmp.Substring(tmp.Length - 1, 1) == "]")
        {
            // section
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the first match; on a miss data is left untouched and false comes back, so callers
    /// can preset a default. The stored marker is turned back into CRLF.
    /// </summary>
    public bool get_data(string sec, string item, ref string data) {
        // get data
        int s = 0;
        while (s < sections.Length)
        {
            if (sec == sections[s].label) {
                int d = 0;
                while (d < sections[s].items.Length) {
                    if (item == sections[s].items[d].label) {
                        // found data
                        data = sections[s].items[d].value.Replace("~\f~","\r\n");
                        // return true
                        return true;
                    }
                    d++;
                }
            }
            s++;
        }
        return false;
    }
    /// <summary>
    /// Colours go through the hex string helper; the other overloads rely on ToString through
    /// string concatenation, which follows the current culture for dates and numbers.
    /// </summary>
    public bool add_data(string section, string item, System.Drawing.Color data)
    {
        return this.add_data(section, item, Utilities.Strings.ColorToHexString(data));
    }
    public bool add_data(string section, string item, DateTime data)
    {
        return this.add_data(section, item, "" + data);
    }
    public bool add_data(string section, string item, bool data)
    {
        return this.add_data(section, item, "" + data);
    }
    public bool add_data(string section, string item, int data)
    {
        return this.add_data(section, item, "" + data);
    }
    public bool add_data(string section, string item, Decimal data)
    {
        return this.add_data(section, item, "" + data);
    }
    public bool add_data(string section, string item, double data)
    {
        return this.add_data(section, item, "" + data);
    }
    public bool add_data(string section, string item, float data)
    {
        return this.add_data(section, item, "" + data);
    }
    /// <summary>
    /// An existing item is overwritten, a new item is appended to its section, and a missing
    /// section is created with this item as its first entry.
    /// </summary>
    public bool add_data(string section, string item, string data)
    {
        // add or edit data to a section
        // do not allow empty section or item
        if (section.Length == 0 || item.Length == 0) {
            return false;
        }
        // look for section
        int s = 0;
        while (s < sections.Length) {
            if (section == sections[s].label) {
                // add or edit item
                int i = 0;
                while (i < sections[s].items.Length) {
                    if (item == sections[s].items[i].label) {
                        // edit data
                        sections[s].items[i].value = data.Replace("\r\n", "~\f~");
                        return true;
                    }
                    i++;
                }
                // add data
                int l = sections[s].items.Length;
                Array.Resize(ref sections[s].items, l + 1);
                sections[s].items[l] = new Item();
                sections[s].items[l].label = item;
                sections[s].items[l].value = data.Replace("\r\n", "~\f~");
                return true;
            }
            s++;
        }
        // create section
        int t = sections.Length;
        Array.Resize(ref sections, t + 1);
        // initialize
        sections[t] = new Section();
        sections[t].label = section;
        Array.Resize(ref sections[t].items, 1);
        sections[t].items[0] = new Item();
        sections[t].items[0].label = item;
        sections[t].items[0].value = data.Replace("\r\n", "~\f~");
        return true;
    }

    /// <summary>
    /// Returns false when the file can't be read, leaving the store as it was. It also returns
    /// false on a non-blank, non-section line with no '=' after at least one character, or on an
    /// item above the first header; by then the store was already cleared and keeps only what was
    /// parsed.
    /// </summary>
    public bool read_file(string file_name)
    {
        int s;
        // read config file
        string[] line;
        // read file
        try
        {
            line = File.ReadAllLines(file_name);
        }
        catch (Exception)
        {
            return false;
        }
        // Each byte is moved down by 9, undoing the +9 applied in write_file.
        if (this.encode)
        {
            // reverse encryption
            for (int f = 0; f < line.Length; f++)
            {
                // translate line
                byte[] tmp = Utilities.CharArray.String2CharArray(line[f]);
                for (int i = 0; i < tmp.Length; i++)
                {
                    // reverse translate character
                    tmp[i] = (byte)(tmp[i] - 9);
                }
                line[f] = Utilities.CharArray.CharArray2String(tmp);
            }
        }

        int c;
        bool first;
        string label = null;
        string value = null;
        // filed array is empty - read it in
        c = 0;
        label = "";
        value = "";
        first = false;
        // reset sections
        Array.Resize(ref sections, 0);
        for (int j = 0; j < line.Length; j++)
        {
            // check if line is blank
            if (isBlank(line[j]))
            {
                first = false;
            }
            else if (isSection(line[j]))
            {
                label = line[j].Replace(" ", "");
                // Example: "[ My Section ]" strips to "[MySection]" and then to "MySection", so
                // section names lose their inner spaces.
                label = label.Substring(1, label.Length - 2);
                s = 0;
                while (s < sections.Length)
                {
                    if (label == sections[s].label)
                    {
                        c = s;
                    }
                    s++;
                }
                if (s == sections.Length)
                {
                    // new section
                    Array.Resize(ref sections, sections.Length + 1);
                    c = sections.Length - 1;
                    // initialize
                    sections[c] = new Section();
                    sections[c].label = label;
                    Array.Resize(ref sections[c].items, 0);
                }
                first = false;
            }
            else
            {
                // data line
                int i = line[j].IndexOf("=");
                // c < sections.Length fails only while no section has been read yet, so an item
                // above the first header ends the read; i > 0 rejects an empty label.
                if ((i > 0) && (c < sections.Length))
                {
                    // item value pair
                    label = line[j].Substring(0, i);
                    // Everything after the first '=' is the value, so "a=b=c" gives label a and
                    // value b=c.
                    value = line[j].Substring(i + 1, line[j].Length - i - 1);
                    // new data
                    add_data(sections[c].label, label, value);
                    first = true;
                }
                else
                {
                    // invalid
                    return false;
                }
            }
        }
        return true;
    }
    public bool write_file(string file_name) {
        int i;
        string[] line = null;
        // write file
        i = 0;
        Array.Resize(ref line, 0);
        for (int s = 0; s < sections.Length; s++) {
            // Each section needs its header, one line per item and a trailing blank; two items
            // give four lines.
            Array.Resize(ref line, line.Length + sections[s].items.Length + 2);
            line[i] = "[" + sections[s].label + "]";
            i++;
            for (int f = 0; f < sections[s].items.Length; f++)
            {
                line[i] = sections[s].items[f].label + "=" + sections[s].items[f].value;
                i++;
            }
            line[i] = "";
            i++;
        }
        char[] tmp_line;
        // The file is created empty first so File.Copy below has a source to back up.
        if (!File.Exists(file_name)) {
            // create new file
            FileStream create_stream;
            try
            {
                create_stream = File.Create(file_name);
            }
            catch (Exception)
            {
                return false;
            }
            create_stream.Close();
        }
        try {
            // make a backup
            File.Copy(file_name, file_name + "_bak", true);
        } catch (Exception) {
            MessageBox.Show("The file \"" + file_name + "\" could not be accessed", "File Error #200");
            return false;
        }
        if (this.encode)
        {
            // encode it
            for (int f = 0; f < line.Length; f++)
            {
                // translate line
                tmp_line = line[f].ToCharArray();
                for (int i2 = 0; i2 < line[f].Length; i2++)
                {
                    // translate character
                    tmp_line[i2] = (char)(byte)(tmp_line[i2] + 9);
                }
                line[f] = Utilities.CharArray.CharArray2String(tmp_line);
            }
        }
        // On failure the backup is copied back over the file and then removed, so the previous
        // contents remain.
        try {
            // write config file
            File.WriteAllLines(file_name, line);
        } catch (Exception) {
            // couldn't write to file
            MessageBox.Show("The file \"" + file_name + "\" could not be accessed", "File Error #201");
            // recover backup
            File.Copy(file_name + "_bak", file_name, true);
            File.Delete(file_name + "_bak");
            return false;
        }
        // delete backup
        File.Delete(file_name + "_bak");
        return true;
    }

    /// <summary>
    /// Disposing only empties the sections array; no file handles are held between calls.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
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
