using System.Linq;
using System.Reflection;
using Xunit;

public class StringResourceTests
{
    [Theory]
    [InlineData(typeof(ELTAZA.Properties.Strings))]
    [InlineData(typeof(ELTAZA.Properties.ASM7Strings))]
    public void EveryTextExistsAndFormatsWithTheArgumentsOfItsCallers(System.Type tStrings)
    {
        // Eight arguments let placeholders {0} to {7} format; a higher index throws
        // FormatException.
        object[] args = Enumerable.Range(0, 8).Select(i => (object)(uint)i).ToArray();
        foreach (PropertyInfo prop in tStrings.GetProperties(BindingFlags.Static | BindingFlags.NonPublic).Where(p => p.PropertyType == typeof(string)))
        {
            string strValue = (string)prop.GetValue(null);
            Assert.False(string.IsNullOrEmpty(strValue), prop.Name);
            string strFormatted = string.Format(strValue, args);
            if (prop.Name.Contains("Files"))
                new System.Windows.Forms.OpenFileDialog().Filter = strFormatted;
        }
    }
}
