/*
 * Imports client, project and activity records from XML files in a folder into a SQL Server
 * database. RunProcess scans the folder, and GetQueryFromXml parses each file's row elements,
 * using PrepareQuery to turn each row into SQL statement text that it appends to one of three
 * per-table lists kept on the instance. RunProcess then sends the lists in a fixed order, clients,
 * then projects, then activities, in batches through DAL.DataTier.UpdateDB, and stops at the first
 * failure that reports error text. When the run ends as a success, each successfully parsed file
 * that still exists is renamed with a time stamp and a .bak extension, so the next scan skips it.
 * When the type argument is "App", the outcome is also shown in a message box.
 */
namespace TimesheetModifier
{
    using Conversion;
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Both phases of RunProcess share the fields below. The shown code only ever appends to the
    /// statement lists, so statements from an earlier call on the same instance stay in the lists
    /// and are sent again.
    /// </summary>
    internal class TimeSheetProcess
    {

        private StringBuilder StrClientQuery = new StringBuilder();
        private StringBuilder StrProjectQuery = new StringBuilder();
        private StringBuilder StrActivityQuery = new StringBuilder();
        private ArrayList ArrClientQuery = new ArrayList();
        private ArrayList ArrProjectQuery = new ArrayList();
        private ArrayList ArrActivityQuery = new ArrayList();

        private string filename = "";
        /// <summary>
        /// Holds the scanned directory at first, then each file path in turn, and
        /// ConvertFileExtension reuses it as well, so its value only means something inside the
        /// current step.
        /// </summary>
        private string StrPath = "";
        /// <summary>
        /// Error text from the last UpdateDB call. RunProcess treats a non-empty value after a
        /// non-positive result as a hard stop, and shows this text in the failure message.
        /// </summary>
        private string Err = "";
        /// <summary>
        /// Paths of the files parsed without an exception; only these are renamed after a
        /// successful import.
        /// </summary>
        private ArrayList ArrXmlFile = new ArrayList();
        /// <summary>
        /// Result of the most recent UpdateDB call, kept across batches, phases and calls. A value
        /// above zero counts as success, and the final decision in RunProcess looks only at the
        /// last value stored here.
        /// </summary>
        private int updateResult;
        /// <summary>
        /// Batch buffer reused by all three phases; each phase empties it before it starts.
        /// </summary>
        private StringBuilder StrQuery = new StringBuilder();
        private DAL.DataTier dtr = new DAL.DataTier();

        public TimeSheetProcess()
        {
        }

        /// <summary>
        /// Parses every .xml file directly inside XmlPath, executes the collected statements, then
        /// archives the parsed files. Any type other than "App" runs silently, so the results show
        /// only in the database and in the renamed files.
        /// </summary>
        public void RunProcess(string XmlPath, string type)
        {
            // Passes a trace line with the folder path to operation.TestWorking before the folder
            // is checked.
            operation.TestWorking("Proceess called path=" + XmlPath + " \r\n");
            this.StrPath = XmlPath;
            // Returning here also skips the message boxes, so a missing folder gives no feedback
            // even in App mode.
            if (!Directory.Exists(this.StrPath))
                return;
            // Only the top directory is scanned. Rows from all files are merged into the same
            // lists before any database call is made.
            foreach (string file in Directory.GetFiles(this.StrPath, "*.xml"))
            {
                // From here on StrPath holds the file path, so the directory path can no longer be
                // read from it.
                this.StrPath = file;
                FileInfo fileInfo = new FileInfo(this.StrPath);
                // With a three-letter pattern such as "*.xml", Windows matching can also return
                // longer extensions like ".xmlx", so the exact extension is checked again. The
                // existence check covers a file removed between listing and processing.
                if (!(fileInfo.Extension.ToLower() != ".xml") && fileInfo.Exists)
                {
                    try
                    {
                        // GetQueryFromXml logs and rethrows on failure. The empty catch below
                        // turns that into skipping the file: it is not added to ArrXmlFile, keeps
                        // its .xml name and is scanned again next run. Rows it added before
                        // failing stay in the lists.
                        this.GetQueryFromXml(this.StrPath);
                        this.ArrXmlFile.Add(this.StrPath);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // Client phase. Statements are joined with line breaks into one text and sent in
            // batches of 400 rows, plus a final partial batch at the last index. Example: 950
            // client rows give calls after rows 400, 800 and 950.
            int clientBatchCount = 0;
            this.StrQuery.Length = 0;
            // Once set, hasError skips the later phases entirely. This matters because projects
            // look up client ids by client code and activities look up project ids by project
            // code.
            bool hasError = false;

            for (int index = 0; index < this.ArrClientQuery.Count; ++index)
            {
                this.StrQuery.AppendLine(ValueConverter.Str(this.ArrClientQuery[index]));
                ++clientBatchCount;
                // A full batch is sent, and on success the buffer and counter reset. On failure
                // with error text the loop stops. On failure without error text, the buffer and
                // counter are kept, so each following row triggers another call with the grown
                // buffer.
                if (clientBatchCount >= 400)
                {
                    if (this.StrQuery.ToString() != "")
                        updateResult = this.dtr.UpdateDB(this.StrQuery.ToString(), out this.Err);
                    // Only a result above zero counts as success. A zero or negative result stops
                    // the import only when Err carries text.
                    if (updateResult > 0)
                    {
                        this.StrQuery.Length = 0;
                        clientBatchCount = 0;
                    }
                    else
                    {
                        if (!(this.Err != ""))
                            continue;
                        hasError = true;
                        break;
                    }
                }
                else if (index == this.ArrClientQuery.Count - 1)
                {
                    // The last row sends whatever is left, even a batch of a single statement.
                    if (this.StrQuery.ToString() != "")
                        updateResult = this.dtr.UpdateDB(this.StrQuery.ToString(), out this.Err);
                    if (updateResult > 0)
                    {
                        this.StrQuery.Length = 0;
                        clientBatchCount = 0;
                    }
                    else if (this.Err != "")
                    {
                        // The loop would end here anyway at the last index; hasError is what
                        // blocks the later phases.
                        hasError = true;
                        break;
                    }
                }
            }
            // Project phase, with the same batching rules as the client phase. It runs only if the
            // client phase finished without error text.
            int projectBatchCount = 0;
            // Clearing the buffer here keeps leftover client text out of the project batches. Such
            // text remains when the last client call failed without error text.
            this.StrQuery.Length = 0;
            if (!hasError)
            {
                for (int index = 0; index < this.ArrProjectQuery.Count; ++index)
                {
                    this.StrQuery.AppendLine(ValueConverter.Str(this.ArrProjectQuery[index]));
                    ++projectBatchCount;
                    if (projectBatchCount >= 400)
                    {
                        if (this.StrQuery.ToString() != "")
                            updateResult = this.dtr.UpdateDB(this.StrQuery.ToString(), out this.Err);
                        if (updateResult > 0)
                        {
                            this.StrQuery.Length = 0;
                            projectBatchCount = 0;
                        }
                        else
                        {
                            if (!(this.Err != ""))
                                continue;
                            hasError = true;
                            break;
                        }
                    }
                    else if (index == this.ArrProjectQuery.Count - 1)
                    {
                        if (this.StrQuery.ToString() != "")
                            updateResult = this.dtr.UpdateDB(this.StrQuery.ToString(), out this.Err);
                        if (updateResult > 0)
                        {
                            this.StrQuery.Length = 0;
                            projectBatchCount = 0;
                        }
                        else if (this.Err != "")
                        {
                            hasError = true;
                            break;
                        }
                    }
                }
            }
            // Activity phase, with the same rules. It runs last because activity rows resolve
            // project_fid from project codes written in the project phase.
            int activityBatchCount = 0;
            this.StrQuery.Length = 0;
            if (!hasError)
            {
                for (int index = 0; index < this.ArrActivityQuery.Count; ++index)
                {
                    this.StrQuery.AppendLine(ValueConverter.Str(this.ArrActivityQuery[index]));
                    ++activityBatchCount;
                    if (activityBatchCount >= 400)
                    {
                        if (this.StrQuery.ToString() != "")
                            updateResult = this.dtr.UpdateDB(this.StrQuery.ToString(), out this.Err);
                        if (updateResult > 0)
                        {
                            this.StrQuery.Length = 0;
                            activityBatchCount = 0;
                        }
                        else
                        {
                            if (!(this.Err != ""))
                                continue;
                            hasError = true;
                            break;
                        }
                    }
                    else if (index == this.ArrActivityQuery.Count - 1)
                    {
                        if (this.StrQuery.ToString() != "")
                            updateResult = this.dtr.UpdateDB(this.StrQuery.ToString(), out this.Err);
                        if (updateResult > 0)
                        {
                            this.StrQuery.Length = 0;
                            activityBatchCount = 0;
                        }
                        else if (this.Err != "")
                        {
                            hasError = true;
                            break;
                        }
                    }
                }
            }
            // Success needs the last stored result to be above zero and no phase to have stopped.
            // With no statements at all, no call is made and updateResult keeps its earlier value
            // (zero on a fresh instance). An empty folder therefore reports the error message with
            // empty error text in App mode.
            if (updateResult > 0 && !hasError)
            {

                // Files are archived only after all three phases succeed. A failed import leaves
                // every file with its .xml name, so the next scan reparses it and resends all its
                // rows.
                if (this.ArrXmlFile.Count > 0)
                    this.ConvertFileExtension(this.ArrXmlFile);
                if (type == "App")
                    MessageBox.Show("Data imported successfully ", "Success");
            }
            else if (type == "App")
                MessageBox.Show("Error While importing  Data : " + this.Err, "Error");
        }

        /// <summary>
        /// Renames each listed file in two moves: first it adds the current local time in
        /// "dd-MM-yyyy hh_mm_ss tt" form plus a space in front of the name, then it swaps the
        /// extension for .bak. For example "orders.xml" becomes "&lt;time stamp&gt; orders.bak" in
        /// the same folder, which no longer matches the "*.xml" scan. Files that have vanished are
        /// skipped. A name clash at the destination makes File.Move throw, and the exception
        /// propagates out of RunProcess.
        /// </summary>
        private void ConvertFileExtension(ArrayList ArrXmlFile)
        {
            for (int index = 0; index < ArrXmlFile.Count; ++index)
            {
                this.StrPath = ValueConverter.Str(ArrXmlFile[index]);
                if (new FileInfo(this.StrPath).Exists)
                {
                    FileInfo fileInfo = new FileInfo(this.StrPath);
                    // The time uses dashes and underscores because colons and slashes cannot
                    // appear in Windows file names. hh is a 12-hour clock, so tt adds the AM or PM
                    // designator to keep morning and evening names apart. Files moved within the
                    // same second get the same prefix and stay distinct only through their
                    // original names.
                    string newName = DateTime.Now.ToString("dd-MM-yyyy hh_mm_ss tt") + " " + fileInfo.Name;
                    string destFileName = fileInfo.DirectoryName + "\\" + newName;
                    File.Move(this.StrPath, destFileName);
                    // Only the extension changes in this step, so the time stamp and base name are
                    // kept; filename ends up holding the last archived path.
                    this.filename = Path.ChangeExtension(destFileName, ".bak");
                    File.Move(destFileName, this.filename);
                }
            }
        }

        /// <summary>
        /// Escapes every bare specialchar as find, while leaving existing find sequences as they
        /// were by hiding them behind repl first. Trace with ("&amp;", "&amp;amp;", marker): "A
        /// &amp; B &amp;amp; C" becomes "A &amp; B marker C", then "A &amp;amp; B marker C", then
        /// "A &amp;amp; B &amp;amp; C". Text that already contains the marker string is turned into
        /// find too. Other entities that start with &amp;, such as &amp;lt;, are escaped as well,
        /// so they arrive as literal text after parsing.
        /// </summary>
        private string Normalise(string txt, string specialchar, string find, string repl)
        {
            txt = txt.Replace(find, repl);
            txt = txt.Replace(specialchar, find);
            txt = txt.Replace(repl, find);
            return txt;
        }

        /// <summary>
        /// Reads one file, rewrites it on disk with its ampersands escaped, loads it, and files one
        /// statement per row element into the list for that row's table. The expected shape is a
        /// root element whose "row" children carry "action" and "table" attributes, with one child
        /// element per field. Each field child has name="field" as its first attribute, and its
        /// text is the value.
        /// </summary>
        private void GetQueryFromXml(string StrPath)
        {
            try
            {
                string txt = File.ReadAllText(StrPath);
                string normalised = this.Normalise(txt, "&", "&amp;", "XXXXXXXX");
                // The escaped text replaces the source file before parsing, so the change stays on
                // disk even if Load then fails. Running Normalise again on already escaped text
                // leaves it unchanged, because existing &amp; sequences are protected.
                File.WriteAllText(StrPath, normalised);
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver set, Load does not fetch external resources such as DTDs or
                // external entities named in the file.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(StrPath);
                string parameter = "";
                string tablename = "";

                // Only direct "row" children of the root element are read. The XPath match is
                // case-sensitive, so differently named elements are ignored.
                foreach (XmlNode node in xmlDocument.DocumentElement.SelectNodes("row"))
                { 
                    // Attribute names are matched case-insensitively. A missing attribute yields
                    // an empty string, which matches no table below and so drops the row.
                    parameter = this.GetParentNodeValue(node, "action");
                    tablename = this.GetParentNodeValue(node, "table");
                    // The table value is compared exactly here, so any other casing drops the row,
                    // even though PrepareQuery itself compares in lower case.
                    if (tablename == "tbl_client")
                    {
                        this.StrClientQuery.Append(this.PrepareQuery(tablename, parameter, node));
                        // One entry per row goes into the list even when PrepareQuery returns an
                        // empty string, so empty entries still count toward the 400-row batches.
                        this.ArrClientQuery.Add(this.PrepareQuery(tablename, parameter, node));
                    }
                    else if (tablename == "tbl_project")
                    {
                        this.StrProjectQuery.Append(this.PrepareQuery(tablename, parameter, node));
                        this.ArrProjectQuery.Add(this.PrepareQuery(tablename, parameter, node));
                    }
                    else if (tablename == "tbl_activity1")
                    {
                        this.StrActivityQuery.Append(this.PrepareQuery(tablename, parameter, node));
                        this.ArrActivityQuery.Add(this.PrepareQuery(tablename, parameter, node));
                    }
                }
            }
            catch (Exception ex)
            {
                // The file path and exception message go to operation.TestWorking, and throw;
                // rethrows the same exception with its original stack trace.
                operation.TestWorking("\r\n Error while reading Xml File: " + StrPath + " Error: " + ex.Message + "\r\n");
                throw;
            }
        }

        /// <summary>
        /// Turns one row into SQL Server statement text for its table and action, with actions
        /// compared case-insensitively. "A" updates by code and inserts when no row was updated,
        /// "E" only updates, and "D" deletes only when no timesheet record refers to the code. Each
        /// action needs the table's code field present and non-empty; otherwise, or for any other
        /// action, the result is an empty string. Text values go through ValueConverter.StrDBSafe
        /// inside single quotes, while flag and number fields go through ValueConverter.Int
        /// unquoted.
        /// </summary>
        private string PrepareQuery(string tablename, string action, XmlNode node)
        {
            string query = "";
            string updateQuery = "";
            // insertColumns and insertValues grow in step with updateQuery, one field at a time,
            // so the n-th column always lines up with the n-th value. A new field must be added to
            // all three in the same block.
            string insertColumns = "";
            string insertValues = "";
            if (tablename.ToLower() == "tbl_client")
            {
                // Every field is read up front, and GetNodeValue gives "" for a missing field. The
                // blocks below add a column only when checkIfNodePresent finds non-empty text, so
                // empty fields are left out of both statements rather than written as blanks.
                HybridDictionary hybridDictionary = new HybridDictionary();
                hybridDictionary["clientcode"] = this.GetNodeValue(node, "clientcode");
                hybridDictionary["clientname"] = this.GetNodeValue(node, "clientname");
                hybridDictionary["address1"] = this.GetNodeValue(node, "address1");
                hybridDictionary["address2"] = this.GetNodeValue(node, "address2");
                hybridDictionary["city"] = this.GetNodeValue(node, "city");
                hybridDictionary["state"] = this.GetNodeValue(node, "state");
                hybridDictionary["pincode"] = this.GetNodeValue(node, "pincode");
                hybridDictionary["contact1"] = this.GetNodeValue(node, "contact1");
                hybridDictionary["contact2"] = this.GetNodeValue(node, "contact2");
                hybridDictionary["emailid"] = this.GetNodeValue(node, "emailid");
                // Comma-separated company codes. When this is non-empty, it drives a rebuild of
                // the client's rows in tbl_ts_legalentities.
                string companyCodes = this.GetNodeValue(node, "companycode");
                if (action.ToUpper() == "A" || action.ToUpper() == "E")
                {
                    if (this.checkIfNodePresent(node, "clientcode"))
                    {
                        // The update sets clientcode to its own value, which starts the SET list
                        // so that every later field can be appended with a leading comma.
                        updateQuery = updateQuery + " update tbl_ts_client set clientcode='" + ValueConverter.StrDBSafe(hybridDictionary["clientcode"]) + "' ";
                        insertColumns += "insert into tbl_ts_client(clientcode,";
                        // Client values use a plain VALUES list, whereas the project and activity
                        // branches wrap their values in "( select ... )".
                        insertValues = insertValues + "values ('" + ValueConverter.StrDBSafe(hybridDictionary["clientcode"]) + "',";
                        if (this.checkIfNodePresent(node, "clientname"))
                        {
                            updateQuery = updateQuery + " , clientname='" + ValueConverter.StrDBSafe(hybridDictionary["clientname"]) + "'";
                            insertColumns += "clientname,";
                            insertValues = insertValues + "'" + ValueConverter.StrDBSafe(hybridDictionary["clientname"]) + "',";
                        }
                        if (this.checkIfNodePresent(node, "address1"))
                        {
                            updateQuery = updateQuery + " , address1='" + ValueConverter.StrDBSafe(hybridDictionary["address1"]) + "'";
                            insertColumns += "address1,";
                            insertValues = insertValues + "'" + ValueConverter.StrDBSafe(hybridDictionary["address1"]) + "',";
                        }
                        if (this.checkIfNodePresent(node, "address2"))
                        {
                            updateQuery = updateQuery + " , address2='" + ValueConverter.StrDBSafe(hybridDictionary["address2"]) + "'";
                            insertColumns += "address2,";
                            insertValues = insertValues + "'" + ValueConverter.StrDBSafe(hybridDictionary["address2"]) + "',";
                        }
                        if (this.checkIfNodePresent(node, "city"))
                        {
                            updateQuery = updateQuery + " , city='" + ValueConverter.StrDBSafe(hybridDictionary["city"]) + "'";
                            insertColumns += "city,";
                            insertValues = insertValues + "'" + ValueConverter.StrDBSafe(hybridDictionary["city"]) + "',";
                        }
                        if (this.checkIfNodePresent(node, "state"))
                        {
                            updateQuery = updateQuery + " , state='" + ValueConverter.StrDBSafe(hybridDictionary["state"]) + "'";
                            insertColumns += "state,";
                            insertValues = insertValues + "'" + ValueConverter.StrDBSafe(hybridDictionary["state"]) + "',";
                        }
                        if (this.checkIfNodePresent(node, "pincode"))
                        {
                            updateQuery = updateQuery + " , pincode='" + ValueConverter.StrDBSafe(hybridDictionary["pincode"]) + "'";
                            insertColumns += "pincode,";
                            insertValues = insertValues + "'" + ValueConverter.StrDBSafe(hybridDictionary["pincode"]) + "',";
                        }
                        if (this.checkIfNodePresent(node, "contact1"))
                        {
                            updateQuery = updateQuery + " , contact1='" + ValueConverter.StrDBSafe(hybridDictionary["contact1"]) + "'";
                            insertColumns += "contact1,";
                            insertValues = insertValues + "'" + ValueConverter.StrDBSafe(hybridDictionary["contact1"]) + "',";
                        }
                        if (this.checkIfNodePresent(node, "contact2"))
                        {
                            updateQuery = updateQuery + " , contact2='" + ValueConverter.StrDBSafe(hybridDictionary["contact2"]) + "'";
                            insertColumns += "contact2,";
                            insertValues = insertValues + "'" + ValueConverter.StrDBSafe(hybridDictionary["contact2"]) + "',";
                        }
                        if (this.checkIfNodePresent(node, "emailid"))
                        {
                            updateQuery = updateQuery + " , emailid='" + ValueConverter.StrDBSafe(hybridDictionary["emailid"]) + "'";
                            insertColumns += "emailid,";
                            insertValues = insertValues + "'" + ValueConverter.StrDBSafe(hybridDictionary["emailid"]) + "',";
                        }
                        string legalEntityQuery = "";
                        if (companyCodes != "")
                        {
                            companyCodes = companyCodes.Trim().Trim(',');
                            // Example: " C1, C2,C3," becomes "C1, C2,C3" after the two trims, then
                            // "C1,C2,C3" once ", " is collapsed, and finally "'C1','C2','C3'" for
                            // the IN list, for codes that StrDBSafe leaves unchanged. Only a
                            // single space after a comma is collapsed.
                            companyCodes = "'" + ValueConverter.StrDBSafe(companyCodes).Replace(", ", ",").Replace(",", "','") + "'";
                            // The client's existing links are removed first. Then one link is
                            // inserted per tbl_company row whose companycode is in the list, so
                            // codes with no matching company produce no link.
                            legalEntityQuery = legalEntityQuery + " delete from tbl_ts_legalentities where client_fid= (select client_pid from tbl_ts_client  where clientcode='" + ValueConverter.StrDBSafe(hybridDictionary["clientcode"]) + "')";
                            legalEntityQuery = legalEntityQuery + " insert into tbl_ts_legalentities(client_fid,company_fid) \r\n                                                         select (select client_pid from tbl_ts_client  where clientcode='" + ValueConverter.StrDBSafe(hybridDictionary["clientcode"]) + "'),company_pid from tbl_company where companycode in (" + companyCodes + ")";
                        }
                        // The WHERE clause keys on clientcode, so existing clients are matched by
                        // code.
                        updateQuery = updateQuery.Trim(',') + " where clientcode='" + ValueConverter.StrDBSafe(hybridDictionary["clientcode"]) + "'";
                        // The trailing comma from the last field is trimmed before each list is
                        // closed. Example: "insert into tbl_ts_client(clientcode,clientname,"
                        // becomes "insert into tbl_ts_client(clientcode,clientname)".
                        insertColumns = insertColumns.Trim(',') + ")";
                        insertValues = insertValues.Trim(',') + ")";
                        // For "A", the text is the update, then "if @@rowcount <=0" and the
                        // insert, so the insert runs only when the update touched no row. With
                        // company codes, an "if @@rowcount >0" guard and the legal-entity text
                        // follow. All of this is one text separated by CRLF and spaces.
                        if (action.ToUpper() == "A")
                        {
                            query = updateQuery;
                            query += "\r\n if @@rowcount <=0  \r\n";
                            query = query + insertColumns + insertValues;
                            if (companyCodes != "")
                            {
                                query += "\r\n if @@rowcount >0  \r\n";
                                query += legalEntityQuery;
                            }
                        }
                        else
                        {
                            // "E" never inserts, so an unknown client code simply updates nothing.
                            query = updateQuery;
                            if (companyCodes != "")
                            {
                                query += "\r\n if @@rowcount >0  \r\n";
                                query += legalEntityQuery;
                            }
                        }
                    }
                }
                else if (action.ToUpper() == "D" && this.checkIfNodePresent(node, "clientcode"))
                {
                    // Delete starts with a probe select of timesheet records joined to the client.
                    // @@rowcount after that select decides whether the begin...end block of
                    // deletes runs, so a client with any timesheet record is left in place.
                    query = "select * from tbl_ts_timesheetrecord inner join tbl_ts_client on client_pid = client_fid where clientcode='" + ValueConverter.StrDBSafe(hybridDictionary["clientcode"]) + "'";
                    query += "\r\n if @@rowcount <=0  \r\n begin ";
                    // The links are removed before the client row because their subquery finds the
                    // client id through the client row's clientcode.
                    query = query + " delete from tbl_ts_legalentities where client_fid= (select client_pid from tbl_ts_client  where clientcode='" + ValueConverter.StrDBSafe(hybridDictionary["clientcode"]) + "')";
                    query = query + " delete from tbl_ts_client where clientcode='" + ValueConverter.StrDBSafe(hybridDictionary["clientcode"]) + "'";
                    query = query + "delete from tbl_ts_legalentities where client_fid= (select client_pid from tbl_ts_client  where clientcode='" + ValueConverter.StrDBSafe(hybridDictionary["clientcode"]) + "') end ";
                }
            }
            else if (tablename.ToLower() == "tbl_project")
            {
                HybridDictionary hybridDictionary = new HybridDictionary();
                hybridDictionary["Projectcode"] = this.GetNodeValue(node, "Projectcode");
                hybridDictionary["Projectname"] = this.GetNodeValue(node, "Projectname");
                hybridDictionary["TimeSheetInstanceName"] = this.GetNodeValue(node, "TimeSheetInstanceName");
                hybridDictionary["clientcode"] = this.GetNodeValue(node, "clientcode");
                hybridDictionary["Projectstatus"] = this.GetNodeValue(node, "Projectstatus");
                hybridDictionary["Priorityname"] = this.GetNodeValue(node, "Priorityname");
                hybridDictionary["categoryname"] = this.GetNodeValue(node, "categoryname");
                // The Startdate entry here feeds only weekstartsfrom. The Startdate and Enddate
                // columns below are built from the raw node text once CheckDate accepts it.
                hybridDictionary["Startdate"] = ValueConverter.Date(this.GetNodeValue(node, "Startdate")).ToString("yyyy-MM-dd");
                hybridDictionary["Enddate"] = ValueConverter.Date(this.GetNodeValue(node, "Enddate")).ToString("yyyy-MM-dd");
                hybridDictionary["Isfixedrate"] = this.GetNodeValue(node, "Isfixedrate");
                hybridDictionary["Userbased"] = this.GetNodeValue(node, "Userbased");
                hybridDictionary["Projectuserbased"] = this.GetNodeValue(node, "Projectuserbased");
                hybridDictionary["Projectuserrolebased"] = this.GetNodeValue(node, "Projectuserrolebased");
                hybridDictionary["Activitybased"] = this.GetNodeValue(node, "Activitybased");
                hybridDictionary["Billingcategorybased"] = this.GetNodeValue(node, "Billingcategorybased");
                hybridDictionary["BudgetedDurationInMonths"] = this.GetNodeValue(node, "BudgetedDurationInMonths");
                hybridDictionary["FixedRate"] = this.GetNodeValue(node, "FixedRate");
                // weekstartsfrom is derived by parsing the formatted Startdate back through
                // ValueConverter.Date and taking its DayOfWeek, so it follows the weekday of the
                // project's start date.
                hybridDictionary["weekstartsfrom"] = ValueConverter.Str(ValueConverter.Date(hybridDictionary["Startdate"]).DayOfWeek);
                // A project's company codes take effect only for companies already linked to the
                // project's client; see the legal-entity insert below.
                string companyCodes = this.GetNodeValue(node, "companycode");
                if (action.ToUpper() == "A" || action.ToUpper() == "E")
                {
                    if (this.checkIfNodePresent(node, "Projectcode"))
                    {
                        // As with clients, the code is set to itself to start the SET list.
                        updateQuery = updateQuery + " update tbl_ts_project set Projectcode='" + ValueConverter.StrDBSafe(hybridDictionary["Projectcode"]) + "'";
                        insertColumns += "insert into tbl_ts_project(Projectcode,";
                        // Values open with "( select" and are closed by the ")" added after
                        // trimming. Example: a row with only Projectcode P1 and Projectname N
                        // yields "insert into
                        // tbl_ts_project(Projectcode,projectname,TimeSheetInstance_fid)( select
                        // 'P1','N',( select top 1 TimeSheetInstance_pid from
                        // tbl_ts_timesheetinstance))".
                        insertValues = insertValues + "( select '" + ValueConverter.StrDBSafe(hybridDictionary["Projectcode"]) + "',";
                        if (this.checkIfNodePresent(node, "Projectname"))
                        {
                            updateQuery = updateQuery + " , projectname='" + ValueConverter.StrDBSafe(hybridDictionary["Projectname"]) + "'";
                            insertColumns += "projectname,";
                            insertValues = insertValues + "'" + ValueConverter.StrDBSafe(hybridDictionary["Projectname"]) + "',";
                        }
                        // TimeSheetInstance_fid is always written, on both update and insert, from
                        // the first row returned by tbl_ts_timesheetinstance, whatever
                        // TimeSheetInstanceName holds.
                        updateQuery += " , TimeSheetInstance_fid=( select top 1 TimeSheetInstance_pid from tbl_ts_timesheetinstance)";
                        insertColumns += "TimeSheetInstance_fid,";
                        insertValues += "( select top 1 TimeSheetInstance_pid from tbl_ts_timesheetinstance),";
                        // Foreign keys are resolved by code or name through scalar subqueries. If
                        // nothing matches, the subquery yields NULL, and the column is written as
                        // NULL instead of the row being rejected here.
                        if (this.checkIfNodePresent(node, "clientcode"))
                        {
                            updateQuery = updateQuery + " , client_fid=( select top 1 client_pid from tbl_ts_client where clientcode = '" + ValueConverter.StrDBSafe(hybridDictionary["clientcode"]) + "')";
                            insertColumns += "client_fid,";
                            insertValues += "( select top 1 client_pid from tbl_ts_client where clientcode = '" + ValueConverter.StrDBSafe(hybridDictionary["clientcode"]) + "'),";
                        }

                        if (this.checkIfNodePresent(node, "Projectstatus"))
                        {
                            updateQuery = updateQuery + " , projectstatus_fid=( select top 1 projectstatus_pid from tbl_ts_projectstatus where projectstatus = '" + ValueConverter.StrDBSafe(hybridDictionary["Projectstatus"]) + "')";
                            insertColumns += "projectstatus_fid,";
                            insertValues += "( select top 1 projectstatus_pid from tbl_ts_projectstatus where projectstatus = '" + ValueConverter.StrDBSafe(hybridDictionary["Projectstatus"]) + "'),";
                        }

                        if (this.checkIfNodePresent(node, "Priorityname"))
                        {
                            updateQuery = updateQuery + " , projectpriority_fid=( select top 1 projectpriority_pid from tbl_ts_projectpriority where priorityname = '" + ValueConverter.StrDBSafe(hybridDictionary["Priorityname"]) + "')";
                            insertColumns += "projectpriority_fid,";
                            insertValues += "( select top 1 projectpriority_pid from tbl_ts_projectpriority where priorityname = '" + ValueConverter.StrDBSafe(hybridDictionary["Priorityname"]) + "'),";
                        }

                        if (this.checkIfNodePresent(node, "categoryname"))
                        {
                            updateQuery = updateQuery + " , projectcategory_fid=( select top 1 projectcategory_pid from tbl_ts_projectcategory where categoryname = '" + ValueConverter.StrDBSafe(hybridDictionary["categoryname"]) + "')";
                            insertColumns += "projectcategory_fid,";
                            insertValues += "( select top 1 projectcategory_pid from tbl_ts_projectcategory where categoryname = '" + ValueConverter.StrDBSafe(hybridDictionary["categoryname"]) + "'),";
                        }

                        // Date columns are added only when the raw text passes CheckDate. An
                        // invalid date leaves the column out of both statements instead of failing
                        // the row.
                        if (this.checkIfNodePresent(node, "Startdate"))
                        {
                            string txt = this.GetNodeValue(node, "Startdate");
                            if (this.CheckDate(txt, "dmy"))
                            {
                                updateQuery = updateQuery + " , Startdate='" + ValueConverter.Date(txt).ToString("yyyy-MM-dd") + "'";
                                insertColumns += "Startdate,";
                                insertValues = insertValues + "'" + ValueConverter.Date(txt).ToString("yyyy-MM-dd") + "',";
                            }
                        }

                        if (this.checkIfNodePresent(node, "Enddate"))
                        {
                            string txt = this.GetNodeValue(node, "Enddate");
                            if (this.CheckDate(txt, "dmy"))
                            {
                                updateQuery = updateQuery + " , Enddate='" + ValueConverter.Date(txt).ToString("yyyy-MM-dd") + "'";
                                insertColumns += "Enddate,";
                                insertValues = insertValues + "'" + ValueConverter.Date(txt).ToString("yyyy-MM-dd") + "',";
                            }
                        }

                        // Flag and number fields are written unquoted as the output of
                        // ValueConverter.Int.
                        if (this.checkIfNodePresent(node, "Isfixedrate"))
                        {
                            updateQuery = updateQuery + " , Isfixedrate=" + ValueConverter.Int(hybridDictionary["Isfixedrate"]);
                            insertColumns += "Isfixedrate,";
                            insertValues = insertValues + ValueConverter.Int(hybridDictionary["Isfixedrate"]) + ",";
                        }
                        if (this.checkIfNodePresent(node, "Userbased"))
                        {
                            updateQuery = updateQuery + " , Userbased=" + ValueConverter.Int(hybridDictionary["Userbased"]);
                            insertColumns += "Userbased,";
                            insertValues = insertValues + ValueConverter.Int(hybridDictionary["Userbased"]) + ",";
                        }
                        if (this.checkIfNodePresent(node, "Projectuserbased"))
                        {
                            updateQuery = updateQuery + " ,  Projectuserbased=" + ValueConverter.Int(hybridDictionary["Projectuserbased"]);
                            insertColumns += "Projectuserbased,";
                            insertValues = insertValues + ValueConverter.Int(hybridDictionary["Projectuserbased"]) + ",";
                        }
                        if (this.checkIfNodePresent(node, "Projectuserrolebased"))
                        {
                            updateQuery = updateQuery + " , Projectuserrolebased=" + ValueConverter.Int(hybridDictionary["Projectuserrolebased"]);
                            insertColumns += "Projectuserrolebased,";
                            insertValues = insertValues + ValueConverter.Int(hybridDictionary["Projectuserrolebased"]) + ",";
                        }
                        if (this.checkIfNodePresent(node, "Activitybased"))
                        {
                            updateQuery = updateQuery + " , Activitybased=" + ValueConverter.Int(hybridDictionary["Activitybased"]);
                            insertColumns += "Activitybased,";
                            insertValues = insertValues + ValueConverter.Int(hybridDictionary["Activitybased"]) + ",";
                        }

                        if (this.checkIfNodePresent(node, "Billingcategorybased"))
                        {
                            updateQuery = updateQuery + " , Billingcategorybased=" + ValueConverter.Int(hybridDictionary["Billingcategorybased"]);
                            insertColumns += "Billingcategorybased,";
                            insertValues = insertValues + ValueConverter.Int(hybridDictionary["Billingcategorybased"]) + ",";
                        }
                        // weekstartsfrom is written whenever Startdate is present, even when
                        // CheckDate rejected it and the Startdate column was left out.
                        if (this.checkIfNodePresent(node, "Startdate"))
                        {
                            updateQuery = updateQuery + " , weekstartsfrom='" + ValueConverter.StrDBSafe(hybridDictionary["weekstartsfrom"]) + "'";
                            insertColumns += "weekstartsfrom,";
                            insertValues = insertValues + "'" + ValueConverter.StrDBSafe(hybridDictionary["weekstartsfrom"]) + "',";
                        }

                        if (this.checkIfNodePresent(node, "FixedRate"))
                        {
                            updateQuery = updateQuery + " , FixedRate=" + ValueConverter.Int(hybridDictionary["FixedRate"]);
                            insertColumns += "FixedRate,";
                            insertValues = insertValues + ValueConverter.Int(hybridDictionary["FixedRate"]) + ",";
                        }

                        if (this.checkIfNodePresent(node, "BudgetedDurationInMonths"))
                        {
                            updateQuery = updateQuery + ", BudgetedDurationInMonths=" + ValueConverter.Int(hybridDictionary["BudgetedDurationInMonths"]);
                            insertColumns += "BudgetedDurationInMonths,";
                            insertValues = insertValues + ValueConverter.Int(hybridDictionary["BudgetedDurationInMonths"]) + ",";
                        }

                        string legalEntityQuery = "";
                        if (companyCodes != "")
                        {
                            companyCodes = companyCodes.Trim().Trim(',');
                            companyCodes = "'" + ValueConverter.StrDBSafe(companyCodes).Replace(", ", ",").Replace(",", "','") + "'";
                            // The project's links are deleted, then recreated by copying
                            // company_fid from the links of the row's client, filtered to the
                            // listed companycode values. A listed company not linked to the client
                            // yields no row. If clientcode was not sent, the filter compares
                            // against an empty code.
                            legalEntityQuery = legalEntityQuery + " delete from tbl_ts_legalentities where project_fid= (select top 1 Project_pid from tbl_ts_Project  where projectcode='" + ValueConverter.StrDBSafe(hybridDictionary["Projectcode"]) + "')";
                            legalEntityQuery = legalEntityQuery + " insert into tbl_ts_legalentities(project_fid,company_fid) \r\n                                                         select (select top 1 Project_pid from tbl_ts_Project  where projectcode='" + ValueConverter.StrDBSafe(hybridDictionary["Projectcode"]) + "'),company_fid from dbo.tbl_ts_legalentities join \r\n                                                        tbl_ts_client on \r\n                                                        client_fid=client_pid\r\n                                                        join tbl_company on tbl_ts_legalentities.company_fid=company_pid\r\n                                                        where clientcode='" + ValueConverter.StrDBSafe(hybridDictionary["clientcode"]) + "'\r\n                                                        and companycode in (" + companyCodes + ")";
                        }
                        // The update is keyed on projectcode alone, matching the code set at the
                        // start of the SET list.
                        updateQuery = updateQuery.Trim(',') + " where projectcode='" + ValueConverter.StrDBSafe(hybridDictionary["Projectcode"]) + "'";
                        insertColumns = insertColumns.Trim(',') + ")";
                        insertValues = insertValues.Trim(',') + ")";
                        // This follows the client layout: for "A", the insert runs only after an
                        // update that touched no row, and "E" only updates.
                        if (action.ToUpper() == "A")
                        {
                            query = updateQuery;
                            query += "\r\n if @@rowcount <=0  \r\n";
                            query = query + insertColumns + insertValues;
                            if (companyCodes != "")
                            {
                                query += "\r\n if @@rowcount >0  \r\n";
                                query += legalEntityQuery;
                            }
                        }
                        else
                        {
                            query = updateQuery;
                            if (companyCodes != "")
                            {
                                query += "\r\n if @@rowcount >0  \r\n";
                                query += legalEntityQuery;
                            }
                        }
                    }
                }
                else if (action.ToUpper() == "D" && this.checkIfNodePresent(node, "Projectcode"))
                {
                    // Project delete mirrors the client delete. The probe select over
                    // tbl_ts_timesheetrecord must return no rows before the project's legal-entity
                    // links and then the project itself are removed inside begin...end.
                    query = "select * from tbl_ts_timesheetrecord inner join tbl_ts_project on project_pid = project_fid where projectcode='" + ValueConverter.StrDBSafe(hybridDictionary["Projectcode"]) + "'";
                    query += "\r\n if @@rowcount <=0  \r\n begin ";
                    query = query + " delete from tbl_ts_legalentities where project_fid= (select Project_pid from tbl_ts_Project  where projectcode='" + ValueConverter.StrDBSafe(hybridDictionary["Projectcode"]) + "')";
                    query = query + " delete from tbl_ts_project where projectcode='" + ValueConverter.StrDBSafe(hybridDictionary["Projectcode"]) + "' end ";
                }
            }
            else if (tablename.ToLower() == "tbl_activity1")
            {
                HybridDictionary hybridDictionary = new HybridDictionary();
                hybridDictionary["projectcode"] = this.GetNodeValue(node, "projectcode");
                hybridDictionary["activitycode"] = this.GetNodeValue(node, "activitycode");
                hybridDictionary["activityname"] = this.GetNodeValue(node, "activityname");
                hybridDictionary["activitydescription"] = this.GetNodeValue(node, "activitydescription");
                hybridDictionary["regularhours"] = this.GetNodeValue(node, "regularhours");
                hybridDictionary["overtimehours"] = this.GetNodeValue(node, "overtimehours");
                hybridDictionary["isleave"] = this.GetNodeValue(node, "isleave");
                hybridDictionary["istimeoff"] = this.GetNodeValue(node, "istimeoff");
                hybridDictionary["Startdate"] = ValueConverter.Date(this.GetNodeValue(node, "Startdate")).ToString("yyyy-MM-dd");
                hybridDictionary["Enddate"] = ValueConverter.Date(this.GetNodeValue(node, "Enddate")).ToString("yyyy-MM-dd");
                // Activity rows carry no company codes, so the text ends after the update or the
                // conditional insert.
                if (action.ToUpper() == "A" || action.ToUpper() == "E")
                {
                    if (this.checkIfNodePresent(node, "activitycode"))
                    {
                        updateQuery = updateQuery + " update tbl_ts_projectactivity1 set activitycode='" + ValueConverter.StrDBSafe(hybridDictionary["activitycode"]) + "'";
                        insertColumns += "insert into tbl_ts_projectactivity1(activitycode,";
                        insertValues = insertValues + "( select '" + ValueConverter.StrDBSafe(hybridDictionary["activitycode"]) + "',";
                        if (this.checkIfNodePresent(node, "activityname"))
                        {
                            updateQuery = updateQuery + " , activityname='" + ValueConverter.StrDBSafe(hybridDictionary["activityname"]) + "'";
                            insertColumns += "activityname,";
                            insertValues = insertValues + "'" + ValueConverter.StrDBSafe(hybridDictionary["activityname"]) + "',";
                        }
                        // project_fid is resolved from the project code, so the project must exist
                        // first; the phase order in RunProcess provides this when both arrive in
                        // the same run.
                        if (this.checkIfNodePresent(node, "projectcode"))
                        {
                            updateQuery = updateQuery + " , project_fid=( select top 1 project_pid from tbl_ts_project where projectcode = '" + ValueConverter.StrDBSafe(hybridDictionary["projectcode"]) + "')";
                            insertColumns += "project_fid,";
                            insertValues += "( select top 1 project_pid from tbl_ts_project where projectcode = '" + ValueConverter.StrDBSafe(hybridDictionary["projectcode"]) + "'),";
                        }
                        if (this.checkIfNodePresent(node, "activitydescription"))
                        {
                            updateQuery = updateQuery + ", activitydescription='" + ValueConverter.StrDBSafe(hybridDictionary["activitydescription"]) + "'";
                            insertColumns += "activitydescription,";
                            insertValues = insertValues + "'" + ValueConverter.StrDBSafe(hybridDictionary["activitydescription"]) + "',";
                        }
                        if (this.checkIfNodePresent(node, "regularhours"))
                        {
                            updateQuery = updateQuery + ", regularhours=" + ValueConverter.Int(hybridDictionary["regularhours"]);
                            insertColumns += "regularhours,";
                            insertValues = insertValues + ValueConverter.Int(hybridDictionary["regularhours"]) + ",";
                        }
                        if (this.checkIfNodePresent(node, "overtimehours"))
                        {
                            updateQuery = updateQuery + " , overtimehours=" + ValueConverter.Int(hybridDictionary["overtimehours"]);
                            insertColumns += "overtimehours,";
                            insertValues = insertValues + ValueConverter.Int(hybridDictionary["overtimehours"]) + ",";
                        }
                        if (this.checkIfNodePresent(node, "isleave"))
                        {
                            updateQuery = updateQuery + " , isleave=" + ValueConverter.Int(hybridDictionary["isleave"]);
                            insertColumns += "isleave,";
                            insertValues = insertValues + ValueConverter.Int(hybridDictionary["isleave"]) + ",";
                        }
                        if (this.checkIfNodePresent(node, "istimeoff"))
                        {
                            updateQuery = updateQuery + " , istimeoff=" + ValueConverter.Int(hybridDictionary["istimeoff"]);
                            insertColumns += "istimeoff,";
                            insertValues = insertValues + ValueConverter.Int(hybridDictionary["istimeoff"]) + ",";
                        }

                        // These columns are named activity1_startdate and activity1_enddate but
                        // are read from the row's Startdate and Enddate fields.
                        if (this.checkIfNodePresent(node, "Startdate"))
                        {
                            string txt = this.GetNodeValue(node, "Startdate");
                            if (this.CheckDate(txt, "dmy"))
                            {
                                updateQuery = updateQuery + " , activity1_startdate='" + ValueConverter.Date(txt).ToString("yyyy-MM-dd") + "'";
                                insertColumns += "activity1_startdate,";
                                insertValues = insertValues + "'" + ValueConverter.Date(txt).ToString("yyyy-MM-dd") + "',";
                            }
                        }
                        if (this.checkIfNodePresent(node, "Enddate"))
                        {
                            string txt = this.GetNodeValue(node, "Enddate");
                            if (this.CheckDate(txt, "dmy"))
                            {
                                updateQuery = updateQuery + " , activity1_enddate='" + ValueConverter.Date(txt).ToString("yyyy-MM-dd") + "'";
                                insertColumns += "activity1_enddate,";
                                insertValues = insertValues + "'" + ValueConverter.Date(txt).ToString("yyyy-MM-dd") + "',";
                            }
                        }
                        // The WHERE clause uses only activitycode, so the update reaches every
                        // tbl_ts_projectactivity1 row with that code, whatever its project.
                        updateQuery = updateQuery.Trim(',') + " where activitycode='" + ValueConverter.StrDBSafe(hybridDictionary["activitycode"]) + "'";
                        insertColumns = insertColumns.Trim(',') + ")";
                        insertValues = insertValues.Trim(',') + ")";
                        if (action.ToUpper() == "A")
                        {
                            query = updateQuery;
                            query += "\r\n if @@rowcount <=0  \r\n";
                            query = query + insertColumns + insertValues;
                        }
                        else
                            query = updateQuery;
                    }
                }
                else if (action.ToUpper() == "D" && this.checkIfNodePresent(node, "activitycode"))
                {
                    // The probe joins timesheet records on projectactivity1_fid. With no matching
                    // record, the single delete that follows runs, so no begin...end block is
                    // needed here.
                    query = "select * from tbl_ts_timesheetrecord inner join tbl_ts_projectactivity1 on projectactivity1_pid = projectactivity1_fid where activitycode='" + ValueConverter.StrDBSafe(hybridDictionary["activitycode"]) + "'";
                    query += "\r\n if @@rowcount <=0  \r\n";
                    query = query + " delete from tbl_ts_projectactivity1 where activitycode='" + ValueConverter.StrDBSafe(hybridDictionary["activitycode"]) + "'";
                }
            }
            // Returns "" whenever no branch built a statement.
            return query;
        }

        /// <summary>
        /// Accepts text only if it contains "-", ":" or "/" and ValueConverter.Date then returns a
        /// value later than DateTime.MinValue. Only the first separator type found, checked in the
        /// order dash, colon, slash, is turned into "/". Text with none of them, such as a bare
        /// number, returns false before any parsing.
        /// </summary>
        public bool CheckDate(string s, string frmt)
        {
            if (s == null)
                return false;
            if (s.Contains("-"))
                s = s.Replace("-", "/");
            else if (s.Contains(":"))
                s = s.Replace(":", "/");
            else if (s.Contains("/"))
                s = s.Replace("/", "/");
            else
                return false;
            // A result equal to DateTime.MinValue counts as an invalid date.
            return ValueConverter.Date(s) > DateTime.MinValue;
        }

        /// <summary>
        /// Reads an attribute of the row element by name, ignoring case, and returns the first
        /// match, or "" when it is absent. It is used for the action and table attributes.
        /// </summary>
        private string GetParentNodeValue(XmlNode node, string parameter)
        {
            string value = "";
            for (int i = 0; i < node.Attributes.Count; i++)
            {
                if (node.Attributes[i].Name.ToLower() == parameter.ToLower())
                {
                    value = node.Attributes[i].Value;
                    break;
                }
            }
            return value;
        }

        /// <summary>
        /// True when some child's first attribute is named "name", its value equals field ignoring
        /// case, and the child's text is non-empty. An empty match does not stop the scan, so a
        /// later child with the same name and some text still counts. Every child must be an
        /// element with at least one attribute, since Attributes[0] is read for each one; a child
        /// whose first attribute is not "name" is skipped.
        /// </summary>
        private bool checkIfNodePresent(XmlNode node, string field)
        {
            bool found = false;
            string value = "";
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.Attributes[0].Name.ToLower() == "name" && childNode.Attributes[0].Value.ToLower() == field.ToLower())
                {
                    value = childNode.InnerText;
                    if (value != "")
                    {
                        found = true;
                        break;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Returns the text of the first child matching field, by the same rules as
        /// checkIfNodePresent, except that an empty match ends the scan and returns "". A missing
        /// field also gives "".
        /// </summary>
        private string GetNodeValue(XmlNode node, string field)
        {
            string value = "";
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.Attributes[0].Name.ToLower() == "name" && childNode.Attributes[0].Value.ToLower() == field.ToLower())
                {
                    value = childNode.InnerText;
                    // The parser has already turned &amp; into &, so this only affects text that
                    // still reads "&amp;" after parsing, such as "&amp;amp;" in the file, which
                    // becomes a single ampersand.
                    value = value.Replace("&amp;", "&");
                    break;
                }
            }
            return value;
        }
    }
}
