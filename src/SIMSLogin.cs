/*
 * Logs a user into the SIMS database from the constructor and reports the outcome through three
 * read-only properties. The shared Cache is pointed at the working directory and the database is
 * created, then Login supplies a signature. A positive signature leads to setup of the cached
 * user, database mode and lookup cache. On success Return is empty; on failure Return holds a
 * reason.
 */
using System;
using System.IO;
using SIMS.DataProcessing;
using SIMS.Entities;
using SIMS.Entities.LookupEntities;
using SIMS.Entities.Tables.ATT;
using SIMS.Processes;
using SIMS.Processes.LookupProcesses;

namespace SIMSLookupSpeedTest
{
   internal class SIMSLogin
   {
      private readonly string _Return;
      private readonly bool _LoginIN;
      private readonly int _ISIG;

      public bool LoginIN { get { return _LoginIN; } }
      public string Return { get { return _Return; } }
      public int ISIG { get { return _ISIG; } }

      public SIMSLogin(string User, string Password)
      {
          _LoginIN = false;
          try
          {
              Cache.ConnectINIDirectoryLocation = Directory.GetCurrentDirectory();
              Cache.InitializeDatabaseInfo();
              Database.CreateDatabase();
              using (Login login = new Login())
              {
                  Cache.SecurityMode = SecurityModeEnum.Organization;
                  try
                  {
                      // A failure here returns at once with only the exception message, whereas
                      // the outer catch reports a prefixed full ToString.
                      _ISIG = login.GetDatabaseSignature(User, Password, "ATW", true);
                  }
                  catch (Exception ex)
                  {
                      _Return = ex.Message;
                      return;
                  }
                  // Any signature of zero or below, such as -1, takes the else branch, and Return
                  // reads ISIG=0.
                  if (_ISIG > 0)
                  {
                      Cache.ThirdPartyLogin = true;
                      login.Init(_ISIG, User, Password);
                      SystemUser currentuser = login.ConnectedUser;
                      Cache.CurrentUser = currentuser;
                      Cache.CurrentDatabase.SetCacheUser(currentuser.Login, Encrypt64.EncryptPassword(currentuser.Password), true);
                      Cache.CurrentUser = currentuser;
                      Cache.CommandTimeOut = 1000000;
                      Cache.CurrentDatabase.DatabaseMode = new DatabaseMode(false);
                      LookupCache.Populate();
                      // Set last, so an exception from any step above leaves LoginIN false.
                      _LoginIN = true;
                  }
                  else { _Return = "ISIG=0"; return; }
              }
              _Return = "";
          }
          catch (Exception ex) { _Return = "ERROR in login: " + ex.ToString(); }
      }
   }
}
