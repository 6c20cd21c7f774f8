/*
 * Checks a user name and password against the UserManager table and returns the matching user's
 * identity, description and access rights, or null. Initialize must run first, because the query
 * uses the connection string it stores. The password is encoded with DES, and the resulting hex
 * text is compared with each row's UserKey.
 */
using System;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using com.@ref.lib.entities;

namespace www.usermanager
{
    /// <summary>
    /// Reads the users of the UserManager table that the User Manager program writes.
    /// </summary>
    public class UserManagerConsole
    {
        /// <summary>
        /// Empty until Initialize is called; GetSystemUserByName passes it unchanged to DBUtility.
        /// </summary>
        private string _connectionString = string.Empty;

        public void Initialize(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// The active user of that name whose key is the password's, else null.
        /// </summary>
        public SystemUser GetSystemUserByName(string userName, string password)
        {
            IDbCommand dbCmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter dbParam = DALDBEngineClassFactory.getIDbDataParameter();

            dbCmd.CommandText = "SELECT UserKey, UserDesc, UserIdentity, AccessRights, Active FROM UserManager WHERE UserName = @UserName";
            dbParam.ParameterName = "@UserName";
            dbParam.Value = userName;
            dbCmd.Parameters.Add(dbParam);

            foreach (DataRow user in DBUtility.ExecuteSQL2DataTable(_connectionString, dbCmd).Rows)
            {
                // Only a boxed bool true passes the Active test, because true.Equals on an integer
                // 1 or on DBNull is false. Rows are tried in order, so if a name appears more than
                // once, the first active row whose key matches wins. The string comparison is
                // case-sensitive, so the stored key must be upper-case hex.
                if (true.Equals(user["Active"]) && Convert.ToString(user["UserKey"]) == Encode(password, "CHANGEME"))
                {
                    SystemUser systemUser = new SystemUser();
                    systemUser.UserIdentity = Convert.ToString(user["UserIdentity"]);
                    systemUser.Description = Convert.ToString(user["UserDesc"]);
                    systemUser.AccessPriviladges = Convert.ToString(user["AccessRights"]);
                    return systemUser;
                }
            }
            return null;
        }

        // The DES encoding that the User Manager stores as a user's key.
        private static string Encode(string textToEncode, string key)
        {
            DESCryptoServiceProvider cryptoKey = new DESCryptoServiceProvider();
            cryptoKey.Key = System.Text.Encoding.ASCII.GetBytes(key);
            cryptoKey.IV = System.Text.Encoding.ASCII.GetBytes(key);
            byte[] block = System.Text.Encoding.UTF8.GetBytes(textToEncode);
            MemoryStream blockStream = new MemoryStream();
            CryptoStream cStream = new CryptoStream(blockStream, cryptoKey.CreateEncryptor(), CryptoStreamMode.Write);
            cStream.Write(block, 0, block.Length);
            cStream.FlushFinalBlock();
            // BitConverter writes each byte as an upper-case pair joined by dashes, so bytes 1A
            // and 2B become "1A-2B" and then "1A2B". DES works on 8-byte blocks with padding, so a
            // 5-byte password gives 16 hex characters.
            return BitConverter.ToString(blockStream.ToArray()).Replace("-", string.Empty);
        }
    }
}
