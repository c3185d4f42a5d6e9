/*
 * xUnit tests that run CompressUtil and Cryption end to end: a folder is zipped and extracted
 * back, an XML file is encrypted and decrypted in place, values are round-tripped through several
 * key types, and the licence registry checks are run. Each test that touches disk makes its own
 * temporary paths and removes them at the end.
 */
using System;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using Taltero.FS2012.Common.Util;
using Xunit;

public class UtilTests
{
    [Fact]
    public void Fnz_PacksFolderAsWorkIODoesListsItsEntriesAndExtractsBack()
    {
        // The GUID in "N" format is 32 hex digits with no hyphens, so each run gets a fresh folder
        // that no other run can collide with.
        string root = Path.Combine(Path.GetTempPath(), "fnz" + Guid.NewGuid().ToString("N"));
        string dest = Path.Combine(root, "dest");
        Directory.CreateDirectory(Path.Combine(dest, "sub"));
        File.WriteAllText(Path.Combine(dest, "a.txt"), "alpha");
        File.WriteAllBytes(Path.Combine(dest, "b.bin"), new byte[] { 0, 1, 2, 255 });
        File.WriteAllText(Path.Combine(dest, "sub", "c.txt"), "gamma");

        // Common.IO WorkIO.Execute: pack into the parent as <DestPath>.fnz, then delete the folder.
        CompressUtil.SaveAsCompressedDirectory(dest, new DirectoryInfo(dest).Parent.FullName, dest, ".fnz");
        // Deleting the source folder before extracting means the later file checks can only pass
        // if the content came from the archive.
        Directory.Delete(dest, true);

        using (ZipFile zipFile = new ZipFile(dest + ".fnz"))
        {
            // Names are sorted ordinally so the check does not depend on the order of entries in
            // the archive. Folders count as entries with a trailing slash, so three files plus two
            // folders give five names, all rooted at "dest/".
            Assert.Equal(new[] { "dest/", "dest/a.txt", "dest/b.bin", "dest/sub/", "dest/sub/c.txt" }, zipFile.Cast<ZipEntry>().Select(x => x.Name).OrderBy(x => x, StringComparer.Ordinal));
        }

        // Forms DecompressForm: extract beside the archive.
        DecompressDisplayInfo info = new DecompressDisplayInfo();
        CompressUtil.SaveAsDecompressedDirectory(dest + ".fnz", root, info);
        // Five matches the five archive entries above, folders included.
        Assert.Equal(5, info.Count);
        Assert.Equal("alpha", File.ReadAllText(Path.Combine(dest, "a.txt")));
        Assert.Equal(new byte[] { 0, 1, 2, 255 }, File.ReadAllBytes(Path.Combine(dest, "b.bin")));
        Assert.Equal("gamma", File.ReadAllText(Path.Combine(dest, "sub", "c.txt")));
        Directory.Delete(root, true);
    }

    [Fact]
    public void RuleOptionsFile_IsEncryptedAndReadBackWithStyleworker_PlainFileDoesNotDecrypt()
    {
        // GetTempFileName creates an empty file, which is then overwritten with the XML.
        string path = Path.GetTempFileName();
        string xml = "<?xml version=\"1.0\"?>\r\n<OptionManager>규칙</OptionManager>";
        File.WriteAllText(path, xml);

        // Core OptionManager: isEncryptFile holds a file encrypted when this decrypt doesn't throw.
        Assert.ThrowsAny<Exception>(() => Cryption.GetDecStringFromEncFile(path, EnumDecKeyType.STYLEWORKER, true));

        // Source and destination are the same path, so the file is encrypted in place.
        Cryption.SetEncFileFromDecFile(path, path, EnumEncKeyType.STYLEWORKER, true);
        Assert.DoesNotContain("OptionManager", File.ReadAllText(path));
        // The CRLF and the non-ASCII text must come back unchanged.
        Assert.Equal(xml, Cryption.GetDecStringFromEncFile(path, EnumDecKeyType.STYLEWORKER, true));

        Cryption.SetDecFileFromEncFile(path, path, EnumDecKeyType.STYLEWORKER, true);
        Assert.Equal(xml, File.ReadAllText(path));
        File.Delete(path);
    }

    [Fact]
    public void LoginName_EncryptedAsAseReadsBackWithSpUser()
    {
        // The test encrypts with ASE and decrypts with SP_USER, so it asserts that these two key
        // types match each other.
        string encrypted = Cryption.GetEncStringFromDecString("사용자01", EnumEncKeyType.ASE, true);

        Assert.NotEqual("사용자01", encrypted);
        Assert.Equal("사용자01", Cryption.GetDecStringFromEncString(encrypted, EnumDecKeyType.SP_USER, true));
    }

    [Fact]
    public void Object_RoundTripsThroughEncByteAndDecData()
    {
        ProductDefaultType source = new ProductDefaultType(30, EnumTimeType.Days);
        source.LicenseKey = "key";

        byte[] encrypted = Cryption.GetEncByteFromDecData(source, EnumEncKeyType.STYLEWORKER, true);
        ProductDefaultType back = Cryption.GetDecDataFromEncByte(encrypted, EnumDecKeyType.STYLEWORKER, true) as ProductDefaultType;

        Assert.Equal(source.LimitTime, back.LimitTime);
        Assert.Equal(source.CurrentTime, back.CurrentTime);
        Assert.Equal("key", back.LicenseKey);
        // UniqueKey of the decrypted object is expected to equal this machine's GetMacAddress
        // value.
        Assert.Equal(CryptionCommon.GetMacAddress, back.UniqueKey);
    }

    [Fact]
    public void Licence_FindsNoRecordAndCannotMakeOne()
    {
        // Forms MainForm new work: sync, then compare the product type with Free and Trial.
        Cryption.UsersKeySyncToCurrentUserKey();
        Assert.Null(Cryption.GetCurrentProductType());
        Assert.NotEqual(Cryption.FreeKey, Cryption.TrialKey);
        Assert.Equal(EnumSignResultState.NotFound, Cryption.CheckSignReg().SignResultState);

        try
        {
            // Its TripleDES unique key is built from the hidden strings, so no record can be written.
            Assert.ThrowsAny<Exception>(() => Cryption.SetGenuineSignKeyReg());
        }
        finally
        {
            // Running this in finally removes any partial record even when the assertion above
            // fails.
            Cryption.DeleteSignReg();
        }
        // After the delete, the check must again report NotFound.
        Assert.Equal(EnumSignResultState.NotFound, Cryption.CheckSignReg().SignResultState);
    }
}
