/*
 * Reads and writes an ini settings file through a scrambling stream. It keeps a line-by-line image
 * of the file so that comments, blank lines and line order survive a save. ReadData parses each
 * line into the section and value model inherited from xx_DataSource, and records in
 * IniLinearBuffer either the raw text or a line object bound to the live section or value. On
 * Save, the buffer is first synced with the model. IsModified then compares the rendered lines
 * with the file on disk, and only when they differ are blank lines normalised and the file
 * rewritten. Section and value lines render their text from the bound objects every time, so edits
 * made through the model reach the file without touching the buffer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Configuration;
using System.ComponentModel;
using System.Drawing;

namespace melrorio.Settings
{
    public class xx_IniDataSource : xx_DataSource
    {
        /// <summary>
        /// Path after environment-variable expansion. It is used for every read and write, and as
        /// the base of CacheId.
        /// </summary>
        string m_fileName;
        /// <summary>
        /// Replaced by ReadEncoding on each ReadData. Writes reuse it, so a file keeps its detected
        /// encoding, and Encoding.Default stays when no preamble is recognised.
        /// </summary>
        Encoding m_encoding = Encoding.Default;
        /// <summary>
        /// Zero means unscrambled (see IsScrambled). The value is handed to every
        /// xx_ScrambledFileStream opened for m_fileName.
        /// </summary>
        int m_scrambleKey = 0;
        /// <summary>
        /// Ordered image of the file with one entry per line: plain text, a section header or a
        /// value. WriteToDisk emits the entries in exactly this order.
        /// </summary>
        IniLinearBuffer m_linearDataBuffer = new IniLinearBuffer();

        /// <summary>
        /// Same as the parent/file constructor with no parent; the scramble key stays zero.
        /// </summary>
        public xx_IniDataSource(string inifile)
            : this((xx_IniDataSource)null, inifile)
        {
        }

        public xx_IniDataSource(string fileName, int scrambleKey)
            : this((xx_IniDataSource)null, fileName)
        {
            m_scrambleKey = scrambleKey;
        }

        /// <summary>
        /// fileName must be non-empty. References such as %TEMP% are expanded here, so later file
        /// calls see the expanded path.
        /// </summary>
        public xx_IniDataSource(xx_IniDataSource parent, string fileName)
            : base(parent)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException("fileName cannot be null or empty");
            }

            m_fileName = Environment.ExpandEnvironmentVariables(fileName);
        }

        xx_IniDataSource()
        {
        }

        /// <summary>
        /// Without a key the id is the path itself. With key 7 on "a.ini" it becomes "a.ini@7", so
        /// the same path read with different keys yields different ids.
        /// </summary>
        public override string CacheId
        {
            get
            {
                string cacheId = m_fileName;
                if (IsScrambled)
                {
                    cacheId = m_fileName + "@" + m_scrambleKey;
                }
                return cacheId;
            }
        }

        public string FileName
        {
            get { return m_fileName; }
        }

        public override Image Image
        {
            get { return xx_Translate.Images.TagBlue16x16; }
        }

        public override string DisplayName
        {
            get { return "Global settings (ini)"; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Any non-zero key counts, negative ones included.
        /// </summary>
        public bool IsScrambled
        {
            get { return (m_scrambleKey != 0); }
        }

        internal int ScrambleKey
        {
            get { return m_scrambleKey; }
        }

        /// <summary>
        /// Lines before the first section header go to DefaultSection. The whole file is read into
        /// memory and the stream closed before any parsing starts.
        /// </summary>
        public override void ReadData()
        {
            xx_Section currentSection = DefaultSection;

            // The cache time comes from the file's write time before the content is read. The
            // encoding must be known before the StreamReader below is created with it.
            CacheTime = ReadCacheTime();
            m_encoding = ReadEncoding();

            // With no file nothing is parsed and the buffer is left as is; the first Save creates
            // the file.
            if (File.Exists(m_fileName))
            {
                List<string> lineBuffer = new List<string>();

                using (xx_ScrambledFileStream scrambledFileStream = new xx_ScrambledFileStream(m_fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // The key is set before the reader pulls any bytes from the stream.
                    scrambledFileStream.Key = m_scrambleKey;
                    StreamReader sr = new StreamReader(scrambledFileStream, m_encoding);

                    string text = null;
                    while ((text = sr.ReadLine()) != null)
                    {
                        lineBuffer.Add(text);
                    }
                }

                // Presized to the line count, since each file line becomes exactly one buffer
                // entry.
                m_linearDataBuffer.Capacity = lineBuffer.Count;

                foreach (string line in lineBuffer)
                {
                    if (xx_ParserHelper.IsSectionLine(line))
                    {
                        string sectionName = xx_ParserHelper.ParseSectionName(line);
                        // A header that repeats a name already seen maps to the existing section,
                        // so its values merge into it; each repeated header still gets its own
                        // buffer entry.
                        currentSection = this[sectionName];
                        if (currentSection == null)
                        {
                            currentSection = CreateSection(sectionName);
                        }
                        m_linearDataBuffer.Add(currentSection);
                    }
                    else if (xx_ParserHelper.IsCommentLine(line))
                    {
                        // Comments are kept verbatim as text lines and do not enter the model.
                        m_linearDataBuffer.Add(line);
                    }
                    else
                    {
                        xx_Value setting = null;

                        string name = null;
                        string value = null;
                        // Blank or unparseable lines give no name and end up below as raw text,
                        // which is written back unchanged.
                        xx_ParserHelper.ParseSettingLine(line, out name, out value);
                        if (!string.IsNullOrEmpty(name))
                        {
                            setting = currentSection.Put(name, value);
                        }

                        // Put may return null; the line is then kept as raw text rather than bound
                        // to a value.
                        if (setting == null)
                        {
                            m_linearDataBuffer.Add(line);
                        }
                        else
                        {
                            m_linearDataBuffer.Add(setting);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads up to 20 bytes of the keyed stream and tests the known preambles in a fixed order:
        /// UTF-8, UTF-16 LE, UTF-7, UTF-32, then UTF-16 BE; the first match wins. A file shorter
        /// than 20 bytes leaves zeros in the tail of the buffer. A missing file, or one without a
        /// recognised preamble, yields Encoding.Default.
        /// </summary>
        Encoding ReadEncoding()
        {
            Encoding encoding = Encoding.Default;

            if (File.Exists(m_fileName))
            {
                using (xx_ScrambledFileStream scrambledFileStream = new xx_ScrambledFileStream(m_fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    scrambledFileStream.Key = m_scrambleKey;
                    byte[] buffer = new byte[20];
                    scrambledFileStream.Read(buffer, 0, buffer.Length);

                    if (IsPreamble(buffer, Encoding.UTF8.GetPreamble()))
                    {
                        encoding = Encoding.UTF8;
                    }
                    else if (IsPreamble(buffer, Encoding.Unicode.GetPreamble()))
                    {
                        encoding = Encoding.Unicode;
                    }
                    else if (IsPreamble(buffer, Encoding.UTF7.GetPreamble()))
                    {
                        encoding = Encoding.UTF7;
                    }
                    else if (IsPreamble(buffer, Encoding.UTF32.GetPreamble()))
                    {
                        encoding = Encoding.UTF32;
                    }
                    else if (IsPreamble(buffer, Encoding.BigEndianUnicode.GetPreamble()))
                    {
                        encoding = Encoding.BigEndianUnicode;
                    }
                }
            }

            return encoding;
        }

        /// <summary>
        /// True only when the preamble is non-empty and data begins with every one of its bytes. An
        /// encoding whose preamble is empty can therefore never be chosen. Example: data EF BB BF
        /// 5B … against UTF-8's EF BB BF gives true.
        /// </summary>
        static bool IsPreamble(byte[] data, byte[] preamble)
        {
            bool result = false;

            if (preamble.Length > 0 && data.Length >= preamble.Length)
            {
                result = true;
                for (int i = 0; (i < preamble.Length) && result; ++i)
                {
                    if (data[i] != preamble[i])
                    {
                        result = false;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The last write time is read in UTC; DateTime.MinValue is returned when the file is
        /// missing.
        /// </summary>
        protected override DateTime ReadCacheTime()
        {
            DateTime result = DateTime.MinValue;

            if (File.Exists(m_fileName))
            {
                result = File.GetLastWriteTimeUtc(m_fileName);
            }

            return result;
        }

        /// <summary>
        /// IsModified also syncs the buffer with the model. Blank lines are normalised only after
        /// that comparison, so a file that would differ only in blank-line layout is not rewritten.
        /// The cache time is refreshed whether or not a write happened.
        /// </summary>
        public override void Save()
        {
            if (IsModified())
            {
                FormatEmptyLinesInLinearBuffer();
                WriteToDisk();
            }

            CacheTime = ReadCacheTime();
        }

        /// <summary>
        /// Writes a copy beside the file with the key inserted before the extension. m_fileName and
        /// m_scrambleKey are left unchanged.
        /// </summary>
        public void Scramble(int scrambleKey)
        {
            string scrambleFileName = CreateScrambleFileName(m_fileName, scrambleKey);
            Scramble(scrambleFileName, scrambleKey);
        }

        /// <summary>
        /// The buffer is synced but blank lines are not normalised. The result is written to
        /// fileName with scrambleKey, while this instance keeps its own path and key.
        /// </summary>
        public void Scramble(string fileName, int scrambleKey)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException("fileName cannot be null");
            }

            SyncLinearDataBuffer();
            WriteToDisk(fileName, scrambleKey);
        }

        /// <summary>
        /// Example: "C:\cfg\app.ini" with key 42 gives "C:\cfg\app42.ini".
        /// </summary>
        static string CreateScrambleFileName(string fileName, int scrambleKey)
        {
            return Path.Combine(Path.GetDirectoryName(fileName), string.Format("{0}{1}{2}",
                                                                                Path.GetFileNameWithoutExtension(fileName),
                                                                                scrambleKey,
                                                                                Path.GetExtension(fileName)));
        }

        /// <summary>
        /// After syncing, reads the file line by line and compares each buffered line's RawData
        /// with the matching disk line using ordinal string equality. It returns true at the first
        /// mismatch, when the disk runs out first, or when disk lines remain after the buffer ends.
        /// Example: buffer "[a]","x=1" against a disk with "[a]","x=2" gives true at the second
        /// line.
        /// </summary>
        bool IsModified()
        {
            bool result = false;

            SyncLinearDataBuffer();
            // When nothing is buffered and no file exists, the result is false and the file is
            // never opened.
            if (m_linearDataBuffer.Count > 0 || File.Exists(m_fileName))
            {
                using (xx_ScrambledFileStream scrambledFileStream = new xx_ScrambledFileStream(m_fileName, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
                {
                    scrambledFileStream.Key = m_scrambleKey;
                    StreamReader sr = new StreamReader(scrambledFileStream, m_encoding);

                    foreach (IniLine lineBufferEntry in m_linearDataBuffer)
                    {
                        string fromDisk = null;
                        if (!sr.EndOfStream)
                        {
                            fromDisk = sr.ReadLine();
                        }

                        if (fromDisk == null || !Object.Equals(fromDisk, lineBufferEntry.RawData))
                        {
                            result = true;
                            break;
                        }
                    }

                    if (!sr.EndOfStream && !result)
                    { // disk-data contains more lines than buffered (empty) lines at the end of data splitting isEmpty checks
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Works in two passes. The first finds each model section's header, appending one when it
        /// is missing, and inserts lines for new values at the end of that section's block. The
        /// second removes value lines and named header lines whose lookup keys no longer appear in
        /// the model; text lines are never removed. Example: buffer "[a]","x=1","","[b]" plus a new
        /// value y in a gives "[a]","x=1","","y=…","[b]".
        /// </summary>
        void SyncLinearDataBuffer()
        {
            Dictionary<string, xx_Section> sectionDict = new Dictionary<string, xx_Section>();
            Dictionary<string, xx_Value> valueDict = new Dictionary<string, xx_Value>();

            foreach (xx_Section currentSection in Sections)
            {
                // For the unnamed section IndexOf always reports 0, even though that section has
                // no header line.
                int sectionIndex = m_linearDataBuffer.IndexOf(currentSection);
                if (sectionIndex == -1)
                {
                    sectionIndex = m_linearDataBuffer.Add(currentSection);
                }

                int insertIndex = sectionIndex;
                if (insertIndex < m_linearDataBuffer.Count)
                {
                    if (!(sectionIndex == 0 && string.IsNullOrEmpty(currentSection.Name)))
                    {
                        ++insertIndex;
                    }

                    // Stops at the next header, so new values land after any trailing blank or
                    // comment lines of the block. FormatEmptyLinesInLinearBuffer later drops a
                    // blank line directly before such a value.
                    while (insertIndex < m_linearDataBuffer.Count && !(m_linearDataBuffer[insertIndex] is IniSectionLine))
                    {
                        ++insertIndex;
                    }
                }

                foreach (xx_Value value in currentSection)
                {
                    // The search runs from the section's header forward, so a value is inserted
                    // only when no line in its block carries it. insertIndex++ keeps several new
                    // values in model order.
                    if (!m_linearDataBuffer.Contains(sectionIndex, value))
                    {
                        m_linearDataBuffer.Insert(insertIndex++, value);
                    }
                    // Dictionary.Add throws if two values produce the same comparison string.
                    valueDict.Add(xx_Settings.CreateSafeComparisonString(value.FullName), value);
                }

                // The unnamed section has no header line, and the removal pass never drops headers
                // with empty names.
                if (!string.IsNullOrEmpty(currentSection.Name))
                {
                    sectionDict.Add(xx_Settings.CreateSafeComparisonString(currentSection.Name), currentSection);
                }
            }

            // i advances only when nothing was removed, because RemoveAt shifts the next entry
            // into position i.
            int i = 0;
            while (i < m_linearDataBuffer.Count)
            {
                IniSectionLine sectionLine = m_linearDataBuffer[i] as IniSectionLine;
                IniValueLine valueLine = m_linearDataBuffer[i] as IniValueLine;

                if (valueLine != null && !valueDict.ContainsKey(xx_Settings.CreateSafeComparisonString(valueLine.FullName)))
                {
                    m_linearDataBuffer.RemoveAt(i);
                }
                else if (sectionLine != null && !string.IsNullOrEmpty(sectionLine.Name) && !sectionDict.ContainsKey(xx_Settings.CreateSafeComparisonString(sectionLine.Name)))
                {
                    m_linearDataBuffer.RemoveAt(i);
                }
                else
                {
                    ++i;
                }
            }
        }

        /// <summary>
        /// Drops leading blank lines, puts one blank before every later header, and drops a blank
        /// directly before a value line, then trims trailing blanks. Example: "", "[a]", "x=1",
        /// "[b]", "", "" becomes "[a]", "x=1", "", "[b]".
        /// </summary>
        void FormatEmptyLinesInLinearBuffer()
        {
            int index = 0;
            while (index < m_linearDataBuffer.Count)
            {
                if (index == 0)
                { // remove empty lines at the beginning
                    if (m_linearDataBuffer[index].IsEmptyLine())
                    {
                        m_linearDataBuffer.RemoveAt(index);
                    }
                    else
                    {
                        ++index;
                    }
                }
                else if (index > 0)
                {
                    IniValueLine valueLine = m_linearDataBuffer[index] as IniValueLine;
                    
                    if (m_linearDataBuffer[index] is IniSectionLine && !m_linearDataBuffer[index - 1].IsEmptyLine())
                    { // insert empty lines before section name lines (in case previous section had comments at the end)
                        m_linearDataBuffer.InsertEmptyLine(index);
                        // Steps past both the inserted blank and the header, so the header is not
                        // checked again.
                        index += 2;
                    }
                    else if (valueLine != null && m_linearDataBuffer[index - 1].IsEmptyLine())
                    { // remove empty lines before value lines (in case a value is added to a previous empty section)
                        // index stays put because the value line moves down into index - 1.
                        m_linearDataBuffer.RemoveAt(index - 1);
                    }
                    else
                    {
                        ++index;
                    }
                }
            }

            // remove empty lines at the end
            while (m_linearDataBuffer.Count > 0 && m_linearDataBuffer[m_linearDataBuffer.Count - 1].IsEmptyLine())
            {
                m_linearDataBuffer.RemoveAt(m_linearDataBuffer.Count - 1);
            }
        }

        void WriteToDisk()
        {
            WriteToDisk(m_fileName, m_scrambleKey);
        }

        /// <summary>
        /// FileMode.Create replaces any existing content. Every entry is written with WriteLine in
        /// the current encoding.
        /// </summary>
        void WriteToDisk(string fileName, int scrambleKey)
        {
            using (xx_ScrambledFileStream scrambledFileStream = new xx_ScrambledFileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                scrambledFileStream.Key = scrambleKey;
                StreamWriter sw = new StreamWriter(scrambledFileStream, m_encoding);
                foreach (IniLine lineBufferEntry in m_linearDataBuffer)
                {
                    sw.WriteLine(lineBufferEntry.RawData);
                }
                sw.Flush();
            }
        }

        /// <summary>
        /// For each section of compareSource that also exists here by name, removal is delegated to
        /// xx_Section.DeleteEqualValues. A section left empty is then deleted unless it is
        /// DefaultSection, and sections found only in compareSource are ignored. Only the model
        /// changes; the line buffer catches up at the next sync.
        /// </summary>
        public void DeleteEqualValues(xx_IniDataSource compareSource)
        {
            if (compareSource == null)
            {
                throw new ArgumentNullException("compareSource cannot be null");
            }

            foreach (xx_Section compareSection in compareSource.Sections)
            {
                xx_Section section = this.Sections[compareSection.Name];

                if (section != null)
                {
                    section.DeleteEqualValues(compareSection);

                    if (section.IsEmpty)
                    {
                        if (!Object.Equals(section, DefaultSection))
                        {
                            this.DeleteSection(section.Name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sections missing here are created first, unlike in Replace. The result is the sum of the
        /// counts returned by xx_Section.Update.
        /// </summary>
        public int Update(xx_IniDataSource source)
        { // combines and replaces content from the specified source
            if (source == null)
            {
                throw new ArgumentNullException("source cannot be null");
            }

            int result = 0;
            foreach (xx_Section sourceSection in source.Sections)
            {
                xx_Section section = this.Sections[sourceSection.Name];

                if (section == null)
                {
                    section = CreateSection(sourceSection.Name);
                }

                result += section.Update(sourceSection);
            }

            return result;
        }

        /// <summary>
        /// Only sections that already exist here take part; the result is the sum of the counts
        /// from xx_Section.Replace.
        /// </summary>
        public int Replace(xx_IniDataSource source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source cannot be null");
            }

            int result = 0;
            foreach (xx_Section sourceSection in source.Sections)
            {
                xx_Section section = this.Sections[sourceSection.Name];

                if (section != null)
                {
                    result += section.Replace(sourceSection);
                }
            }

            return result;
        }
    }

    /// <summary>
    /// Thin wrapper over a List of lines. Each Add overload ignores a null argument, and the
    /// section overload returns -1 in that case.
    /// </summary>
    class IniLinearBuffer : IEnumerable<IniLine>
    {
        List<IniLine> m_buffer;

        public IniLinearBuffer()
        {
            m_buffer = new List<IniLine>();
        }

        public void Add(string text)
        {
            if (text != null)
            {
                m_buffer.Add(new IniTextLine(text));
            }
        }

        /// <summary>
        /// The returned index is what SyncLinearDataBuffer uses as the position of a newly appended
        /// header.
        /// </summary>
        public int Add(xx_Section section)
        {
            int sectionIndex = -1;
            if (section != null)
            {
                m_buffer.Add(new IniSectionLine(section));
                sectionIndex = m_buffer.Count - 1;
            }
            return sectionIndex;
        }

        public void Add(xx_Value value)
        {
            if (value != null)
            {
                m_buffer.Add(new IniValueLine(value));
            }
        }

        public int Capacity
        {
            get { return m_buffer.Capacity; }
            set { m_buffer.Capacity = value; }
        }

        public IEnumerator<IniLine> GetEnumerator()
        {
            return m_buffer.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_buffer.GetEnumerator();
        }

        public int Count
        {
            get { return m_buffer.Count; }
        }

        public IniLine this[int index]
        {
            get { return m_buffer[index]; }
        }

        public bool Contains(xx_Section section)
        {
            return (IndexOf(section) != -1);
        }

        /// <summary>
        /// Scans forward from startIndex and returns true at the first value line whose full name
        /// matches, ignoring case. It gives up with false at the first header for which Equals with
        /// value.Section is false.
        /// </summary>
        public bool Contains(int startIndex, xx_Value value)
        {
            bool result = false;

            for (int index = startIndex; index < m_buffer.Count; ++index)
            {
                IniLine currLine = m_buffer[index];
                IniSectionLine secLine = m_buffer[index] as IniSectionLine;

                if (currLine is IniValueLine)
                {
                    IniValueLine valueLine = currLine as IniValueLine;
                    if (valueLine != null && valueLine.Equals(value))
                    {
                        result = true;
                        break;
                    }
                }
                else if (secLine != null && !secLine.Equals(value.Section))
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// The unnamed section is reported at 0 without any scan. A named section is found by
        /// checking header lines with IniSectionLine.Equals, and -1 is returned when no header
        /// matches.
        /// </summary>
        internal int IndexOf(xx_Section section)
        {
            int result = -1;

            int index = 0;
            if (string.IsNullOrEmpty(section.Name))
            {
                result = 0;
            }
            else
            {
                foreach (IniLine lineBufferEntry in m_buffer)
                {
                    if (lineBufferEntry is IniSectionLine)
                    {
                        IniSectionLine secLine = lineBufferEntry as IniSectionLine;
                        if (secLine != null && secLine.Equals(section))
                        {
                            result = index;
                            break;
                        }
                    }
                    ++index;
                }
            }

            return result;
        }

        internal void InsertEmptyLine(int index)
        {
            m_buffer.Insert(index, new IniTextLine(""));
        }

        internal void Insert(int index, xx_Value value)
        {
            m_buffer.Insert(index, new IniValueLine(value));
        }

        internal void RemoveAt(int index)
        {
            m_buffer.RemoveAt(index);
        }
    }

    /// <summary>
    /// RawData is the exact text written as one file line; null or empty counts as a blank line.
    /// </summary>
    abstract class IniLine
    {
        public abstract string RawData
        {
            get;
        }

        public bool IsEmptyLine()
        {
            return string.IsNullOrEmpty(RawData);
        }
    }

    /// <summary>
    /// Holds comments, blank lines and unparsed text verbatim.
    /// </summary>
    class IniTextLine : IniLine
    {
        string m_data = null;

        public IniTextLine(string data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data cannot be null");
            }

            m_data = data;
        }

        public override string RawData
        {
            get { return m_data; }
        }
    }

    /// <summary>
    /// The header text is rebuilt from the section's current name on every read of RawData.
    /// </summary>
    class IniSectionLine : IniLine, IEquatable<xx_Section>
    {
        xx_Section m_data = null;

        public IniSectionLine(xx_Section data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data cannot be null");
            }

            m_data = data;
        }

        public override string RawData
        {
            get { return xx_ParserHelper.FormatSectionName(m_data.Name); }
        }

        public string Name
        {
            get { return m_data.Name; }
        }

        public bool Equals(xx_Section other)
        {
            return other != null && m_data.Equals(other.Name);
        }
    }

    /// <summary>
    /// The line is rebuilt from the value's current name and value each time, so a changed value
    /// reaches the file on the next save.
    /// </summary>
    class IniValueLine : IniLine, IEquatable<xx_Value>
    {
        xx_Value m_data = null;

        public IniValueLine(xx_Value data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data cannot be null");
            }

            m_data = data;
        }

        public override string RawData
        {
            get { return xx_ParserHelper.FormatSettingLine(m_data.Name, m_data.Value); }
        }

        public string FullName
        {
            get { return m_data.FullName; }
        }

        /// <summary>
        /// Matches on full name using the invariant culture and ignoring case.
        /// </summary>
        public bool Equals(xx_Value other)
        {
            return string.Equals(m_data.FullName, other.FullName, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
