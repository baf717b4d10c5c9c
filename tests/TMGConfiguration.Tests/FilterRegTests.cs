/*
 * Runs the registration dialog and Program.Main's -U option against the in-process FPC objects.
 * Each test checks the one message an apply shows and the registration type stored in the
 * registry. The enterprise and array held by FPCClass are static and outlive every registry wipe.
 * Because of that, a wipe alone makes the dialog offer registration again even while the filter is
 * still present.
 */
using System;
using System.Windows.Forms;
using TMGConfiguration.Properties;
using Xunit;

namespace TMGConfiguration.Tests
{
    public class FilterRegTests : IDisposable
    {
        public FilterRegTests()
        {
            FirstStart();
        }

        /// <summary>
        /// Program.Main creates the stored defaults before the registration dialog opens.
        /// </summary>
        private static void FirstStart()
        {
            TestSupport.EmptyRegistry();
            new Settings();
        }

        public void Dispose()
        {
            // The TMG stand-in lives as long as the process: leave it without the filter.
            using (FilterReg reg = new FilterReg())
            {
                reg.Unregister();
            }
            TestSupport.EmptyRegistry();
        }

        /// <summary>
        /// Checks one option, applies it and returns the message of the single dialog shown.
        /// Assert.Single fails if no dialog or more than one appears.
        /// </summary>
        private static string Register(string option)
        {
            using (FilterReg reg = new FilterReg())
            {
                TestSupport.Field<RadioButton>(reg, option).Checked = true;
                return Assert.Single(TestSupport.Answering(() => TestSupport.Call(reg, "BtnApplyClick", reg, EventArgs.Empty), DialogResult.OK));
            }
        }

        [Theory]
        [InlineData("rbSingle", FilterRegistrationType.Single, "Filter registered")]
        [InlineData("rbEnterprise", FilterRegistrationType.ConfigurationStore, "Filter registered")]
        [InlineData("rbMember", FilterRegistrationType.ArrayMember, "Filter registered")]
        [InlineData("rbConfMember", FilterRegistrationType.ConfigAndArray, "Filter registered")]
        [InlineData("rbAuto", FilterRegistrationType.Single, "Registered on Configuration Storage.\nAlready registered on Array / Single Server\n")]
        public void EachChoiceRegistersAndStoresItsType(string option, FilterRegistrationType stored, string result)
        {
            // The message is compared exactly, line breaks included.
            Assert.Equal(result, Register(option));
            Assert.Equal(stored, new Settings().RegType);
        }

        [Fact]
        public void SecondRegistrationSeesTheFilterAlreadyRegistered()
        {
            // FirstStart clears the stored type but not the filter already in the static web
            // filter collection. The second Add therefore finds its GUID and throws the
            // already-exists COM error, which is reported as this message.
            Register("rbSingle");
            FirstStart();

            Assert.Equal("Filter already registered", Register("rbSingle"));
        }

        [Fact]
        public void RegisteredDialogUnregistersAndResetsTheStoredType()
        {
            Register("rbMember");
            using (FilterReg reg = new FilterReg())
            {
                // With a type stored, the dialog disables the choice, and its apply unregisters
                // instead of registering.
                Assert.False(TestSupport.Field<RadioButton>(reg, "rbMember").Enabled);
                Assert.Equal(new[] { Resources.Filter_Unregistered },
                    TestSupport.Answering(() => TestSupport.Call(reg, "BtnApplyClick", reg, EventArgs.Empty), DialogResult.OK));
            }
            Assert.Equal(FilterRegistrationType.NotRegistered, new Settings().RegType);
            // Registering again succeeds, so the unregistration removed the filter itself and not
            // only the stored type.
            Assert.Equal("Filter registered", Register("rbMember"));
        }

        [Fact]
        public void CommandLineUnregisterRemovesTheFilterEverywhere()
        {
            Register("rbConfMember");

            int exitCode = 0;
            // With -U, Main shows only Filter_Unregistered, answered Yes, and returns 1.
            Assert.Equal(new[] { Resources.Filter_Unregistered },
                TestSupport.Answering(() => exitCode = (int)TestSupport.CallStatic(typeof(Program), "Main", new object[] { new[] { "-U" } }), DialogResult.Yes));
            Assert.Equal(1, exitCode);

            // Both later registrations succeed, which shows -U removed the filter from the
            // configuration store and from the array. FirstStart before each one clears the stored
            // type, so the dialog registers rather than unregisters.
            FirstStart();
            Assert.Equal("Filter registered", Register("rbEnterprise"));
            FirstStart();
            Assert.Equal("Filter registered", Register("rbMember"));
        }
    }
}
