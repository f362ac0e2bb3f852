// Plain stand-in for the vendor's school-records client library (SIMS.*), which no registry serves:
// only the members that src/SIMSLogin.cs calls, with no real sign-in behind them.
using System;
using System.IO;
using System.Text;
using SIMS.DataProcessing;
using SIMS.Entities;

namespace SIMS.DataProcessing
{
   public enum SecurityModeEnum { Organization }

   public static class Cache
   {
      public static string ConnectINIDirectoryLocation;
      public static SecurityModeEnum SecurityMode;
      public static bool ThirdPartyLogin;
      public static SystemUser CurrentUser;
      public static Database CurrentDatabase;
      public static int CommandTimeOut;
      internal static string ServerName;

      public static void InitializeDatabaseInfo()
      {
          ServerName = null;
          foreach (string line in File.ReadAllLines(Path.Combine(ConnectINIDirectoryLocation, "connect.ini")))
          {
              if (line.StartsWith("ServerName=")) ServerName = line.Substring(11).Trim();
          }
      }
   }

   public class Database
   {
      public DatabaseMode DatabaseMode;

      public static void CreateDatabase()
      {
          if (string.IsNullOrEmpty(Cache.ServerName)) throw new InvalidOperationException("connect.ini names no ServerName.");
          Cache.CurrentDatabase = new Database();
      }

      public void SetCacheUser(string Login, string Password, bool Remember)
      {
      }
   }

   public class DatabaseMode
   {
      public DatabaseMode(bool Value)
      {
      }
   }

   public static class Encrypt64
   {
      public static string EncryptPassword(string Password)
      {
          return Convert.ToBase64String(Encoding.UTF8.GetBytes(Password));
      }
   }
}

namespace SIMS.Entities
{
   public class SystemUser
   {
      public string Login;
      public string Password;
   }
}

namespace SIMS.Entities.LookupEntities
{
}

namespace SIMS.Entities.Tables.ATT
{
}

namespace SIMS.Processes
{
   public class Login : IDisposable
   {
      public SystemUser ConnectedUser;

      public int GetDatabaseSignature(string User, string Password, string Application, bool ThirdParty)
      {
          if (string.IsNullOrEmpty(User) || string.IsNullOrEmpty(Password)) throw new UnauthorizedAccessException("Invalid user name or password.");
          return 1;
      }

      public void Init(int Signature, string User, string Password)
      {
          ConnectedUser = new SystemUser();
          ConnectedUser.Login = User;
          ConnectedUser.Password = Password;
      }

      public void Dispose()
      {
      }
   }
}

namespace SIMS.Processes.LookupProcesses
{
   public static class LookupCache
   {
      public static void Populate()
      {
          if (Cache.CurrentUser == null) throw new InvalidOperationException("No user is logged in.");
      }
   }
}
