/*
 * Checks application startup and shared helpers in a fresh folder from TestBase. Start creates and
 * seeds the database when none exists and leaves operator 1 logged in. Permission checks pass for
 * that seeded operator, but another operator needs authority rows, and a denial shows a message
 * box. INI writes replace keys in place and append new sections, and reader attributes come from
 * their files.
 */
using System.IO;
using System.Text;
using PatrolCS.DBUtility;
using Xunit;

namespace PatrolCS.Tests
{
    public class StartTests : TestBase
    {
        /// <summary>
        /// Without a database file, Start must build one from scratch.
        /// </summary>
        public StartTests() : base(createDatabase: false) { }

        [Fact]
        public void Start_CreatesAndSeedsTheDatabase_AndOpensTheMainWindow()
        {
            // Confirms the file is absent first, so the later asserts prove Start created it.
            Assert.False(File.Exists(DbHelper.DbPath));
            frm_Main main = Program.Start();
            main.Show();
            Assert.True(main.Visible);
            Assert.Equal("RootNode", Scalar("SELECT RouteName FROM route WHERE RouteID = 1 AND ParentID = 0"));
            Assert.Equal("0", Scalar("SELECT OperatorCate FROM operators WHERE OperatorID = 1"));
            Assert.Equal(1, PublicCS.LoginUser);
        }

        [Fact]
        public void Permission_AdministratorAllowed_OtherOperatorOnlyWithAuthorityRow()
        {
            Program.Start();
            Sql("INSERT INTO operators (OperatorID, OperatorName, OperatorCate) VALUES (2, 'guard', 1);" +
                "INSERT INTO menuinfo (ID, MenuName) VALUES (1, 'Line_Management');" +
                "INSERT INTO menufunctioninfo (ID, ButtonID, MenuID) VALUES (1, 'Add_Event', 1);");
            // Operator 1 is seeded with category 0 and passes without any authority rows.
            Assert.True(PublicCS.IsHasPermission("Line_Management", "Add_Event", "添加"));

            PublicCS.LoginUser = 2;
            Assert.False(PublicCS.IsHasPermission("Line_Management", "Add_Event", "添加"));
            // A denied function check shows exactly one box, recorded by the base timer.
            Assert.Equal(new[] { "您没有“添加”的操作权限" }, Messages);
            Assert.False(PublicCS.IsHasMenuPermission("Line_Management"));

            // User 2 needs one function row and one menu row for both checks to pass.
            Sql("INSERT INTO userfunctionauthority (ID, UserID, FuncID) VALUES (1, 2, 1); INSERT INTO usermenuauthority (ID, UserID, MenuID) VALUES (1, 2, 1);");
            Assert.True(PublicCS.IsHasPermission("Line_Management", "Add_Event", "添加") && PublicCS.IsHasMenuPermission("Line_Management"));
            // One more box appears after the first denial, bringing the count to two.
            Assert.Equal(2, Messages.Count);
        }

        [Fact]
        public void Texts_Ini_AndReaderTypes_ReadFromTheirFiles()
        {
            Assert.Equal("操作成功", PublicCS.GetControlTxt("Common", "OpeSuccess"));

            string ini = Path.Combine(Dir, "other", "ini", "other.ini");
            StringBuilder sb = new StringBuilder(30);
            PublicCS.ReadIniData("Route", "IsUnfold", "False", sb, 30, ini);
            Assert.Equal("False", sb.ToString());
            PublicCS.WriteIniData("Route", "IsUnfold", "True", ini);
            PublicCS.WriteIniData("Other", "Key", "1", ini);
            PublicCS.WriteIniData("Route", "IsUnfold", "False", ini);
            PublicCS.WriteIniData("Route", "Second", "2", ini);
            // Rewriting IsUnfold keeps its place, Second follows it within Route, and Other is
            // appended at the end.
            Assert.Equal(new[] { "[Route]", "IsUnfold=False", "Second=2", "[Other]", "Key=1" }, File.ReadAllLines(ini));
            PublicCS.ReadIniData("Route", "Second", "", sb, 30, ini);
            Assert.Equal("2", sb.ToString());

            Assert.Equal("19", PublicCS.GetMeterAttribute("00000201", "CardNameLength"));
            Assert.Equal(3, PublicCS.GetMeterType("00000301"));
            // An unknown type number yields 0.
            Assert.Equal(0, PublicCS.GetMeterType("FFFFFFFF"));
        }
    }
}
