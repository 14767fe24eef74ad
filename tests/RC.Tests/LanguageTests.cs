/*
 * Checks the texts that Language holds after TestEnv.Init: the fixed language, PID and VID
 * entries; that every static string field is set with no Name= label left; and that the four
 * logger exchanges have distinct names.
 */
using System.Linq;
using Xunit;

namespace RC.Tests
{
    public class LanguageTests
    {
        public LanguageTests() { TestEnv.Init(); }

        [Fact]
        public void TextsAreReadByPositionAndStrippedOfTheirLabels()
        {
            Assert.Equal("EN", Language.LNG_Language);
            Assert.Equal("0000", Language.LNG_PID);
            Assert.Equal("0000", Language.LNG_VID);
            foreach (var f in typeof(Language).GetFields().Where(f => f.IsStatic && f.FieldType == typeof(string)))
            {
                var text = (string)f.GetValue(null);
                // Substring(4) drops the LNG_ prefix, so for example LNG_PID must not begin with
                // PID=.
                Assert.False(text == null || text.StartsWith(f.Name.Substring(4) + "="), f.Name);
            }
        }

        [Fact]
        public void LoggerExchangesHaveDistinctNames()
        {
            var names = new[] { Language.LNG_ReadParameter, Language.LNG_SetParameter, Language.LNG_UpLoad, Language.LNG_StopRecording };
            Assert.Equal(4, names.Distinct().Count());
        }
    }
}
