/*
 * Keeps the signed-in employee, their division, the shared data context, the per-user XML settings
 * and lazily cached email folders as process-wide static state. Login finds the employee through
 * the data context, picks the division and loads or creates the user's settings document. Logout
 * writes those settings back and clears the user-bound caches. Refresh swaps in a new data context
 * and reloads the same employee and division. Most other members read the stored employee, so they
 * expect a successful Login first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects.DataClasses;
using Evolution.API.Design;
using System.Xml;
using System.IO;
using System.Diagnostics;

namespace Evolution.API
{
    public static class CurrentUser
    {
        private static CompanyDivision pDivision = null;
        private static Employee pEmployee = null;
        /// <summary>
        /// Kept only in memory; Login, Logout and Refresh leave it unchanged.
        /// </summary>
        private static EmployeeStatus m_Status = EmployeeStatus.NotAvailable;

        /// <summary>
        /// Created on first access and reused until Refresh disposes and replaces it.
        /// </summary>
        public static CallatorContainer DataContext
        {
            get
            {
                if (_context == null)
                    _context = ApplicationSettings.CreateDataContext();
                return _context;
            }
        }

        public static Employee Employee
        {
            get { return pEmployee; }
            // Assigning the same instance does nothing; assigning another one leaves the division,
            // folder and email caches as they are.
            set 
            {
                if (pEmployee == value)
                    return;
                else
                    pEmployee = value;
            }
        }
        public static CompanyDivision Division
        {
            get { return pDivision; }
            set { pDivision = value; }
        }
        /// <summary>
        /// False when nobody is logged in; an employee loaded by Login always has a security
        /// profile because the login query requires one.
        /// </summary>
        public static bool Admin
        {
            get
            {
                if (pEmployee == null)
                    return false;
                else
                    return pEmployee.SecurityProfile.Administrator;
            }
        }
        public static SecurityProfile Permissions
        {
            get 
            {
                if (pEmployee == null)
                    return null;
                else
                    return pEmployee.SecurityProfile;
            }
        }

        /// <summary>
        /// On a failed match pEmployee becomes null and false is returned; on success the division
        /// and Config are also set before true is returned.
        /// </summary>
        public static bool Login(string UserName, string Password, Guid DivisionID)
        {
            string UserConfigFolder;
            XmlNode xNode;

            // Active means ActivationDate at or before now (UTC) and DeactivationDate unset or
            // still ahead, so someone deactivated an hour ago is refused; if several rows qualify
            // the first is taken.
            pEmployee = DataContext.EmployeeSet.Where(emp => emp.UserName == UserName && emp.Password == Password && emp.Divisions.Any(d => d.CompanyDivisionID == DivisionID) && (emp.DeactivationDate == null || emp.DeactivationDate > DateTime.UtcNow) && emp.ActivationDate <= DateTime.UtcNow && emp.SecurityProfile != null).FirstOrDefault();

            if (pEmployee == null)
                return false;
            else
            {
                // Store values overwrite cached divisions before the lookup, so changes made since
                // the context was created are seen.
                DataContext.Refresh(System.Data.Objects.RefreshMode.StoreWins, DataContext.CompanyDivisionSet);
                pDivision = DataContext.CompanyDivisionSet.Where(cd => cd.ID == DivisionID).First(); 
                UserConfigFolder = Path.GetDirectoryName(ApplicationSettings.Settings.m_ConfigLocation);
                // The per-user file sits beside the shared config file and is named from the user
                // name through the file-name helper, e.g. jsmith.config if the helper leaves
                // jsmith unchanged.
                ConfigFilePath = Path.Combine(UserConfigFolder, Caltanex.Validation.ReturnValidFileName(pEmployee.UserName) + ".config");
                if (!File.Exists(ConfigFilePath))
                {
                    Config = new XmlDocument();
                    Config.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration></configuration>");
                    // Matches a child of the shared settings root named after the user name with
                    // spaces removed, e.g. user "J Smith" matches <JSmith>.
                    xNode = ApplicationSettings.Settings.xDoc.SelectNodes("configuration/*").Cast<XmlNode>().FirstOrDefault(n => n.Name == Employee.UserName.Replace(" ", ""));
                    if (xNode != null)
                    {
                        // The user's settings are moved rather than copied: the element is removed
                        // from the shared document after its content is taken.
                        Config.SelectSingleNode("configuration").InnerXml = xNode.InnerXml;
                        ApplicationSettings.Settings.xDoc.SelectSingleNode("configuration").RemoveChild(xNode);
                    }
                }
                else
                {
                    Config = new XmlDocument();
                    Config.Load(ConfigFilePath);
                }
                return true;
            }
        }
        /// <summary>
        /// Does nothing when nobody is logged in; otherwise it saves Config, then clears the
        /// employee, division and every user-bound cache.
        /// </summary>
        public static void Logout()
        {
            String TempPath;
            Int32 t;

            if (pEmployee == null)
                return;

            if (Config != null)
            {
                // Saving to a temp file and reading it back first means the real settings file is
                // only overwritten with a document that loads and has content.
                TempPath = Path.GetTempFileName();
                t = 0;
                do
                {
                    // The finally block deletes the temp file after every attempt; the next
                    // attempt's Save creates it again.
                    try
                    {
                        Config.Save(TempPath);
                        XmlDocument xTemp = new XmlDocument();
                        xTemp.Load(TempPath);
                        // An empty document after reload counts as a failed save and takes the
                        // retry path.
                        if (xTemp.ChildNodes.Count == 0)
                            throw new XmlException("The file was corrupt on save.");
                        File.Copy(TempPath, ConfigFilePath, true);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // t counts failures: after the 1st, 2nd and 3rd the loop tries again, and
                        // on the 4th it raises a debug assertion and stops, so at most four
                        // attempts are made.
                        t++;
                        if (t <= 3)
                            continue;
                        Debug.Assert(false, ex.Message, ex.StackTrace);
                        break;
                    }
                    finally { File.Delete(TempPath); }
                } while (true);
                ConfigFilePath = null;
            }

            pEmployee = null;
            pDivision = null;
            m_CanEmail = null;
            m_SentItems = null;
            m_OutBox = null;
            m_Inbox = null;
            m_Drafts = null;
            m_DeletedItems = null;
            m_JunkMail = null;
        }
        /// <summary>
        /// Compares against the work address, the home address and every linked account address;
        /// false when nobody is logged in.
        /// </summary>
        public static bool isCurrentUser(string EmailAddress)
        {
            if (pEmployee == null)
                return false;

            return (pEmployee.Email == EmailAddress || pEmployee.HomeEmail == EmailAddress || pEmployee.EmailAccounts.Any(ea => ea.EmailAddress == EmailAddress));
        }
        public static Guid? GetApplicableEmailAccount(string Addresses)
        {
            return DataContext.EmailAccounts.Where(ea => ea.EmployeeID == pEmployee.ID && Addresses.Contains(ea.EmailAddress)).Select(ea => (Guid?)ea.ID).FirstOrDefault();
        }
        /// <summary>
        /// The IDs are copied out before the old context is disposed, then the employee and
        /// division are loaded again into the new one; the folder caches are cleared because they
        /// hold entities of the old context.
        /// </summary>
        public static void Refresh()
        {
            Guid CurrentID;
            Guid DivisionID;

            if (pEmployee == null)
                return;
            CurrentID = pEmployee.ID;
            DivisionID = pDivision.ID;
            if (_context != null)
                _context.Dispose();
            _context = ApplicationSettings.CreateDataContext();
            pEmployee = DataContext.EmployeeSet.Where(emp => emp.ID == CurrentID).First();
            pDivision = DataContext.CompanyDivisionSet.Where(cd => cd.ID == DivisionID).First();
            m_SentItems = null;
            m_OutBox = null;
            m_Inbox = null;
            m_Drafts = null;
            m_DeletedItems = null;
            m_JunkMail = null;
        }

        /// <summary>
        /// Computed once as "any account is active" and cached in m_CanEmail until Logout resets
        /// it.
        /// </summary>
        public static bool CanEmail
        {
            get 
            {
                if (!m_CanEmail.HasValue)
                    m_CanEmail = pEmployee.EmailAccounts.Any(ea => ea.Active);
                return m_CanEmail.Value; 
            }
        }
        /// <summary>
        /// Administrators get true for every item; otherwise the first matching detail value, or 0
        /// if none matches, is converted by the bool helper, and any exception yields false.
        /// </summary>
        public static bool ReturnSecurityPermission(string ItemName)
        {
            try
            {
                if (Admin)
                    return true;
                if (pEmployee == null || Caltanex.Validation.Empty(ItemName))
                    return false;
                return Caltanex.ConvertEx.ToBool(pEmployee.SecurityProfile.SecurityProfileDetails.Where(sd => sd.Name == ItemName).Select(sd => sd.Value).FirstOrDefault());
            }
            catch { return false; }
        }
        /// <summary>
        /// Returns the raw byte of the first detail named ItemName, or 0 when nobody is logged in,
        /// the name is empty, nothing matches or an exception occurs.
        /// </summary>
        public static byte ReturnSecuritySetting(string ItemName)
        {
            try
            {
                if (pEmployee == null || Caltanex.Validation.Empty(ItemName))
                    return 0;             
                return pEmployee.SecurityProfile.SecurityProfileDetails.Where(sd => sd.Name == ItemName).Select(sd => sd.Value).FirstOrDefault();
            }
            catch { return 0; }
        }
        /// <summary>
        /// Writes one History row under a new ID with the current employee as UserID, so a
        /// logged-in employee is required; the connection is disposed after the write.
        /// </summary>
        public static void AddHistory(Guid ItemID, String Description)
        {
           using (System.Data.IDbConnection con = ApplicationSettings.Connection)
           {
               Database.SaveRecordToDB("History", Database.NewGuid(), con, new KeyValuePair<string, object>("UserID", Employee.ID), new KeyValuePair<String, Object>("Description", Description), new KeyValuePair<string, object>("ItemID", ItemID));
           }
        }
        public static void AddHistory(Guid ItemID, String Description, Guid WorkstationID, Guid ReasonID)
        {
            using (System.Data.IDbConnection con = ApplicationSettings.Connection)
            {
                Database.SaveRecordToDB("History", Database.NewGuid(), con, new KeyValuePair<string, object>("UserID", Employee.ID), new KeyValuePair<String, Object>("Description", Description), new KeyValuePair<string, object>("ItemID", ItemID),
                    new KeyValuePair<String, Object>("WorkstationID", WorkstationID), new KeyValuePair<String, Object>("ReasonID", ReasonID));
            }
        }
        public static EmployeeStatus Status
        {
            get { return CurrentUser.m_Status; }
            set { m_Status = value; }
        }

        #region Folders

        /// <summary>
        /// Null means not looked up yet or not found, so a missing folder is searched for again on
        /// each access; Logout and Refresh reset all six.
        /// </summary>
        private static EmailFolder m_Inbox = null;
        private static EmailFolder m_JunkMail = null;
        private static EmailFolder m_OutBox = null;
        private static EmailFolder m_DeletedItems = null;
        private static EmailFolder m_SentItems = null;
        private static EmailFolder m_Drafts = null;

        /// <summary>
        /// Each folder getter loads the employee's folder collection once, then caches the first
        /// folder whose Type byte equals the matching enum value.
        /// </summary>
        public static EmailFolder Inbox
        {
            get
            {
                if (m_Inbox == null)
                {
                    if (!pEmployee.EmailFolders.IsLoaded)
                        pEmployee.EmailFolders.Load();
                    m_Inbox = pEmployee.EmailFolders.Where(ef => ef.Type == (byte)EmailFolderTypes.Inbox).FirstOrDefault();
                }
                return m_Inbox;
            }
        }
        public static EmailFolder Outbox
        {
            get
            {
                if (m_OutBox == null)
                {
                    if (!pEmployee.EmailFolders.IsLoaded)
                        pEmployee.EmailFolders.Load();
                    m_OutBox = pEmployee.EmailFolders.Where(ef => ef.Type == (byte)EmailFolderTypes.Outbox).FirstOrDefault();
                }
                return m_OutBox;
            }
        }
        public static EmailFolder JunkMail
        {
            get
            {
                if (m_JunkMail == null)
                {
                    if (!pEmployee.EmailFolders.IsLoaded)
                        pEmployee.EmailFolders.Load();
                    m_JunkMail = pEmployee.EmailFolders.Where(ef => ef.Type == (byte)EmailFolderTypes.JunkMail).FirstOrDefault();
                }
                return m_JunkMail;
            }
        }
        public static EmailFolder DeletedItems
        {
            get
            {
                if (m_DeletedItems == null)
                {
                    if (!pEmployee.EmailFolders.IsLoaded)
                        pEmployee.EmailFolders.Load();
                    m_DeletedItems = pEmployee.EmailFolders.Where(ef => ef.Type == (byte)EmailFolderTypes.DeletedItems).FirstOrDefault();
                }
                return m_DeletedItems;
            }
        }
        public static EmailFolder Drafts
        {
            get
            {
                if (m_Drafts == null)
                {
                    if (!pEmployee.EmailFolders.IsLoaded)
                        pEmployee.EmailFolders.Load();
                    m_Drafts = pEmployee.EmailFolders.Where(ef => ef.Type == (byte)EmailFolderTypes.Drafts).FirstOrDefault();
                }
                return m_Drafts;
            }
        }
        public static EmailFolder SentItems
        {
            get
            {
                if (m_SentItems == null)
                {
                    if (!pEmployee.EmailFolders.IsLoaded)
                        pEmployee.EmailFolders.Load();
                    m_SentItems = pEmployee.EmailFolders.Where(ef => ef.Type == (byte)EmailFolderTypes.SentItems).FirstOrDefault();
                }
                return m_SentItems;
            }
        }

        #endregion

        #region Config

        static string ConfigFilePath=null;
        /// <summary>
        /// Loaded or created by Login and written back by Logout; ConfigFilePath above holds its
        /// target file while a user is logged in.
        /// </summary>
        public static XmlDocument Config = null;

        #endregion

        #region Data Context

        private static CallatorContainer _context = null;

        #endregion

        /// <summary>
        /// Null until CanEmail first computes it.
        /// </summary>
        private static Boolean? m_CanEmail = null;
    }
}
