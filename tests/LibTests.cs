/*
 * Checks that a project written to a .squtil file by the XML serializer and read back keeps its
 * connection, property name and document settings. The password is stored only in the form
 * SimpleEncrypter.Encrypt gives, and the reopened project still reads tables from the sample
 * database. A second round trip covers a trusted connection whose password is null. A theory
 * passes empty and filled settings to Licensing.licenceStatus and checks the result each one gets,
 * neither of them valid.
 */
using System;
using System.IO;
using DAL;
using DAL.Encryption;
using SQutiLib;
using SQutiLib.XmlSerial;
using Xunit;

namespace SQutiL.Tests
{
    /// <summary>
    /// SQutiLib: project files as frmMain saves and opens them, and the licence check.
    /// </summary>
    public class LibTests
    {
        [Fact]
        public void ProjectFile_SavedAndOpenedKeepsConnectionWithPasswordEncoded()
        {
            Project project = SampleDatabase.NewProject();
            project.DocumentPreferences.Title = "Sample document";
            project.DocumentPreferences.IncludeViews = false;
            // A new GUID on each run keeps repeated or parallel runs from sharing a file, and the
            // finally block deletes it.
            project.FilePath = Path.Combine(Path.GetTempPath(), "sq-lib-" + Guid.NewGuid().ToString("N") + ".squtil");
            try
            {
                // as frmMain.SaveProject and frmMain.LoadProject do
                XmlSerialization.SerializeToXml(project, project.FilePath);
                string xml = File.ReadAllText(project.FilePath);
                // The plain password must appear nowhere in the file, and the password element
                // must hold exactly the encoded form.
                Assert.DoesNotContain(SampleDatabase.Password, xml);
                Assert.Contains("<password>" + SimpleEncrypter.Encrypt(SampleDatabase.Password) + "</password>", xml);

                Project opened = XmlSerialization.DeserializeFromXml<Project>(xml);
                // Reading the file back decodes the password, so the opened connection builds the
                // same connection string as the saved one.
                Assert.Equal(SampleDatabase.Password, opened.Connection.password);
                Assert.Equal(project.Connection.connectionString(), opened.Connection.connectionString());
                Assert.Equal("MS_Description", opened.PropertyName);
                Assert.Equal("Sample document", opened.DocumentPreferences.Title);
                Assert.False(opened.DocumentPreferences.IncludeViews);
                // the opened project reaches the database as the browser reads it
                Assert.NotEmpty(TableAccessFactory.GetInstance(opened).GetTables(opened.PropertyName));

                // a trusted connection with no password set
                project.Connection.trustedConnection = true;
                // With a trusted connection the password is null, and it must come back null, not
                // as an empty or encoded string.
                project.Connection.password = null;
                XmlSerialization.SerializeToXml(project, project.FilePath);
                opened = XmlSerialization.DeserializeFromXml<Project>(File.ReadAllText(project.FilePath));
                Assert.True(opened.Connection.trustedConnection);
                Assert.Null(opened.Connection.password);
            }
            finally
            {
                File.Delete(project.FilePath);
            }
        }

        [Theory]
        [InlineData("", "", "", LicenceValidationResult.UNREGISTERED)]
        [InlineData("user@example.com", "ABCD-EFGH-IJKL", "1234-5678", LicenceValidationResult.INVALID)]
        public void Licensing_RefusesEmptyAndFilledFields(string email, string licence, string activationCode, LicenceValidationResult expected)
        {
            // Empty settings count as unregistered; filled settings that don't match a licence
            // count as invalid.
            LicenceState state = Licensing.licenceStatus(new AppSettings(email, licence, activationCode));
            Assert.Equal(expected, state.validationResult);
            Assert.NotEqual(LicenceValidationResult.VALID, state.validationResult);
        }
    }
}
