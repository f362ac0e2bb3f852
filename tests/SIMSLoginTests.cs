/*
 * xUnit tests that construct SIMSLogin three ways and check its LoginIN, ISIG and Return results:
 * a user with a password, the same user with an empty password, and a normal sign-in run from a
 * fresh empty working directory.
 */
using System.IO;
using Xunit;

namespace SIMSLookupSpeedTest.Tests
{
   public class SIMSLoginTests
   {
      [Fact]
      public void LogsIn()
      {
          SIMSLogin login = new SIMSLogin("blacka", "secret");
          Assert.True(login.LoginIN);
          Assert.True(login.ISIG > 0);
          Assert.Equal("", login.Return);
      }

      [Fact]
      public void RefusedSignInLeavesOnlyTheLibraryMessage()
      {
          SIMSLogin login = new SIMSLogin("blacka", "");
          Assert.False(login.LoginIN);
          // The whole text must equal this message, without the "ERROR in login: " prefix that the
          // last test expects.
          Assert.Equal("Invalid user name or password.", login.Return);
      }

      [Fact]
      public void NoConnectIniIsAnError()
      {
          string before = Directory.GetCurrentDirectory();
          // The working directory is shared by the whole process, so the finally block restores
          // the old one for later tests even when an assertion fails.
          Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
          try
          {
              SIMSLogin login = new SIMSLogin("blacka", "secret");
              Assert.False(login.LoginIN);
              Assert.StartsWith("ERROR in login: ", login.Return);
          }
          finally
          {
              Directory.SetCurrentDirectory(before);
          }
      }
   }
}
