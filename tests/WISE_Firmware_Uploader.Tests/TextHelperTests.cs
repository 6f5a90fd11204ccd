/*
 * Checks that TextHelper returns text for the locale set through any instance's Localization
 * setter, which the static getters share. Because that locale is shared state, tests run one at a
 * time and Dispose restores en_US after each.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using WISE_Firmware_Uploader.PluginCore.Localization;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WISE_Firmware_Uploader.Tests
{
    public class TextHelperTests : IDisposable
    {
        public void Dispose()
        {
            // xUnit calls Dispose after every test, so a zh_TW or zh_CN locale cannot leak into
            // the next test.
            new TextHelper().Localization = LocaleVersion.en_US;
        }

        [Theory]
        [InlineData(LocaleVersion.en_US, "&Search")]
        [InlineData(LocaleVersion.zh_TW, "搜尋(&S)")]
        [InlineData(LocaleVersion.zh_CN, "搜索(&S)")]
        public void GetStringReadsTheChosenLocaleAndGivesEmptyForAMissingKey(LocaleVersion locale, string search)
        {
            new TextHelper().Localization = locale;
            Assert.Equal(search, TextHelper.GetString("Search"));
            // A key absent from the table gives an empty string, not null or an exception.
            Assert.Equal("", TextHelper.GetString("NoSuchKey"));
        }

        // GetStrippedLocalizedString puts the calling assembly's name before the key of any other
        // assembly, so it is called from an assembly named as the program's, as the program would.
        static string StrippedFromTheProgram(string key)
        {
            // Giving the dynamic assembly the program assembly's name makes the calling assembly
            // match the program's. Run access keeps the assembly in memory only.
            AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(typeof(MainForm).Assembly.GetName(),
                                                                                     AssemblyBuilderAccess.Run);
            TypeBuilder type = assembly.DefineDynamicModule("Caller").DefineType("Caller", TypeAttributes.Public);
            MethodBuilder method = type.DefineMethod("Stripped", MethodAttributes.Public | MethodAttributes.Static,
                                                     typeof(string), new[] { typeof(string) });
            ILGenerator il = method.GetILGenerator();
            // The emitted body only forwards its string argument to GetStrippedLocalizedString and
            // returns that result.
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Call, typeof(TextHelper).GetMethod("GetStrippedLocalizedString"));
            il.Emit(OpCodes.Ret);
            return (string)type.CreateType().GetMethod("Stripped").Invoke(null, new object[] { key });
        }

        [Fact]
        public void GetStrippedLocalizedStringCutsTheMnemonic()
        {
            new TextHelper().Localization = LocaleVersion.zh_TW;
            Assert.Equal("取消", StrippedFromTheProgram("Cancel"));
            new TextHelper().Localization = LocaleVersion.en_US;
            // The en_US text is "&Search" in the theory data above, so stripping drops the
            // ampersand to give "Search".
            Assert.Equal("Search", StrippedFromTheProgram("Search"));
        }
    }
}
