/*
 * Static trace helpers that format diagnostics and write them with Trace.WriteLine, so they reach
 * every registered listener, such as xx_DebugTraceListener. Message is the common sink, and most
 * other methods build text and pass it there. The Fail overloads format the message, append
 * exception text, and prefix the error code and the calling method. Other helpers dump stack
 * frames, process modules, DataTable nullability as source text, row errors, controls and
 * clipboard contents.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

#pragma warning disable 1591
namespace melrorio{

	public class xx_Debug{
		/// <summary>
		/// Writes one line per frame, innermost first, so the first line is WriteStackTrace itself.
		/// </summary>
		public static void WriteStackTrace() {
			StackTrace stackTrace = new StackTrace();
			foreach (StackFrame stackFrame in stackTrace.GetFrames()) {
				Message(stackFrame.GetMethod().ToString());
			}
		}

		public static void Message(string message, params object[] list){
			StringBuilder sb = new StringBuilder();
			try {
				// Without arguments the message is appended as is, so braces in it are not treated
				// as placeholders.
				if (list == null || (list != null && list.Length == 0)) {
					sb.AppendLine(message);
				} else {
					sb.AppendFormat(message, list);					
				}
			} catch(Exception) {
				// Fallback when formatting throws, for example on a placeholder index beyond the
				// arguments: the raw message, then each argument on its own line.
				sb.AppendLine(message);
				if (list != null) {
					foreach (object item in list) {
						sb.AppendFormat("{0}", item);
						sb.AppendLine();
					}
				}
			}
            Trace.WriteLine(sb.ToString());
		}

		public static void MessageIf(bool condition, string message, params object[] list){
			if(condition){
				// Unlike Message, there is no fallback here, so a formatting error is thrown to
				// the caller.
				System.Diagnostics.Trace.WriteLine(String.Format(message, list));
			}
		}

        public static string FormatException(Exception ex) {
            StringBuilder sb = new StringBuilder();
            if (ex != null) {
                sb.Append(ex.ToString().Replace("{", "{{").Replace("}", "}}"));
            }
            // Loader exceptions are appended after the main text, each formatted recursively the
            // same way.
            if (ex is ReflectionTypeLoadException) {
                ReflectionTypeLoadException rtlex = ex as ReflectionTypeLoadException;
                if (rtlex.LoaderExceptions != null) {
                    sb.AppendLine();
                    sb.AppendLine("LoaderExceptions are: ");
                    foreach (Exception e in rtlex.LoaderExceptions) {
                        sb.AppendLine(FormatException(e));
                    }
                }
            }
            return sb.ToString();
        }

        public static void Fail(string message, int errorCode) {
            string method = "N/A";
            StackTrace st = new StackTrace();
            // Frame 1 is the direct caller of this overload; when reached through another Fail
            // overload, that overload is what gets reported.
            if (st.FrameCount > 1) {
                StackFrame sf = st.GetFrame(1);
                string name = sf.GetMethod().ToString();
                string fileName = sf.GetFileName();
                int lineNumber = sf.GetFileLineNumber();
                if (fileName != null) {
                    method = string.Format("{0},{1},{2}", name, fileName, lineNumber);
                } else {
                    method = string.Format("{0}", name);
                }
            }
            Message(string.Format("ErrorCode: {1}, {0} @ {2}", message, errorCode, method));
        }

        /// <summary>
        /// The value is formatted into the message before the common overload runs; Message then
        /// receives the text with no arguments, so it is not formatted again.
        /// </summary>
        public static void Fail(string message, int errorCode, object value1) {
            Fail(string.Format(message, value1), errorCode);
        }

        public static void Fail(string message, int errorCode, object value1, object value2) {
            Fail(string.Format(message, value1, value2), errorCode);
        }

        public static void Fail(string message, Exception ex) {
            // -1 is the error code when the caller gives none.
            Fail(message, -1, ex);
        }

        public static void Fail(string message, int errorCode, Exception ex) {
            Fail(message + "\n" + FormatException(ex), errorCode);
        }

        public static void Fail(string message, int errorCode, Exception ex, params object[] args) {
            // Arguments go into the message first; the exception text is appended afterwards.
            Fail(string.Format(message, args), errorCode, ex);
        }

        /// <summary>
        /// One "key=value" line per entry, in enumeration order.
        /// </summary>
        public static string Format<TKey, TValue>(IDictionary<TKey, TValue> dictionary) {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<TKey, TValue> item in dictionary) {
                sb.AppendFormat("{0}={1}\r\n", item.Key, item.Value);
            }
            return sb.ToString();
        }

        public static void OutputModules(){
            Process currentProcess = Process.GetCurrentProcess();
            if (currentProcess != null) {
                OutputModules(currentProcess);
            }
        }

        public static void OutputModules(Process process){
            Message("Loaded modules of process '{0}':", process.ProcessName);
            // Modules are copied into a list so they can be sorted by name before being written.
            List<ProcessModule> list = new List<ProcessModule>(process.Modules.Count);
            foreach (ProcessModule module in process.Modules) {
                list.Add(module);
            }
            list.Sort(SortModulesByName);
            foreach (ProcessModule module in list) {
                
                Message("{0}: {1}\r\n{2}", module.ModuleName, module.FileName, module.FileVersionInfo);
            }
            Message("End of loaded modules", process.ProcessName);
        }

        /// <summary>
        /// A null module compares equal to anything; names compare with the culture-sensitive
        /// string.Compare.
        /// </summary>
        protected static int SortModulesByName(ProcessModule module1, ProcessModule module2){
            if (module1 != null && module2 != null) {
            return string.Compare(module1.ModuleName, module2.ModuleName);
            }
            return 0;
        }

        public static bool IsDebuggerAttached {
            get { return Debugger.IsAttached; }
        }
        
        /// <summary>
        /// Writes C# source text for a partial class whose EndInit sets AllowDBNull for each
        /// column, as lower-case true or false.
        /// </summary>
        public static void OutputCodeDbNull(DataTable dt){
            if(dt != null){
                Message("partial class {0} {{", dt.GetType().Name);
                Message("public override void EndInit()\r\n{{");
                Message("base.EndInit();");
                foreach(DataColumn dc in dt.Columns){
                    Message("column{0}.AllowDBNull = {1};", dc.ColumnName, dc.AllowDBNull.ToString().ToLower());
                }
                Message("}}\r\n}}");
            }
        }

        /// <summary>
        /// Wraps the text for each table in a partial class named after the DataSet type.
        /// </summary>
        public static void OutputCodeDbNull(DataSet ds){
            if(ds != null){
                Message("partial class {0}\r\n{{", ds.GetType().Name);
                foreach(DataTable dt in ds.Tables){
                    OutputCodeDbNull(dt);
                }
                Message("}}");
            }
        }

        #region Debughulpmiddelen
        public static string ReportRowErrors(DataRowView rowView){
            return ReportRowErrors(xx_DbConvert.ToDataRow<DataRow>(rowView));
        }
        /// <summary>
        /// Returns "" for a null row or a row without errors; otherwise the report is also traced.
        /// </summary>
        public static string ReportRowErrors(DataRow row){
            string message = "";
            if(row != null){
                if(row.HasErrors){
                    StringBuilder sb = new StringBuilder();
                    Type t = row.GetType();
                    // Strips the namespace from the full type name, so a type "A.B.CRow" is
                    // reported as "CRow".
                    string typeName = t.FullName.Replace(xx_String.Suffix(t.Namespace, "."), "");
                    sb.AppendFormat(xx_Translate.RowContainsErrors, typeName);
                    foreach(DataColumn dc in row.GetColumnsInError()){
                        sb.AppendFormat("\r\n - {0}: {1}", dc.ColumnName, row.GetColumnError(dc));
                    }
                    message = sb.ToString();
                    Message(message);
                }
            }
            return message;
        }
        /// <summary>
        /// One line per control: its type, its name or "&lt;unamed&gt;", and its text when present.
        /// </summary>
        public static void OutputControls(string message, params Control[] controls) {
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(message)) {
                sb.AppendLine(message);
            }
            foreach (Control c in controls) {
                sb.Append(" - ");
                sb.Append(c.GetType().Name);
                sb.Append(", ");
                if (string.IsNullOrEmpty(c.Name)) {
                    sb.Append("<unamed>");
                } else {
                    sb.Append(c.Name);
                }
                if (!string.IsNullOrEmpty(c.Text)) {
                    sb.Append(", ");
                    sb.Append(c.Text);
                }
                sb.AppendLine();
            }
            Message(sb.ToString());
        }
        public static void OutputClipboardContents() {
            // Nothing is traced when the clipboard has no data object. Otherwise each format is
            // listed with its data type; string data is split into non-empty lines and string
            // arrays are listed element by element, both indented.
            IDataObject dataObject = Clipboard.GetDataObject();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Available data formats in clipboard: ");
            if (dataObject != null) {
                string[] formats = dataObject.GetFormats();
                if (formats == null || (formats != null && formats.Length == 0)) {
                    sb.AppendLine(" - No data available in clipboard");
                } else {
                    foreach (string format in formats) {
                        sb.AppendFormat(" - {0}", format);
                        object data = dataObject.GetData(format);
                        if (data != null) {
                            sb.AppendFormat(" - {0}", data.GetType());
                        }
                        sb.AppendLine();
                        if (data is string && !string.IsNullOrEmpty((string)data)) {
                            string[] lines = ((string)data).Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string line in lines) {
                                sb.AppendFormat("    {0}", line);
                                sb.AppendLine();
                            }

                        } else if (data is string[]) {
                            foreach (string line in (string[])data) {
                                sb.AppendFormat("    {0}", line);
                                sb.AppendLine();
                            }
                        }
                    }
                }
                Message(sb.ToString());
            }
        }
        #endregion
    }
}
