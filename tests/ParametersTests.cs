/*
 * Checks that AssignParameterNames copies names from a module description into the static
 * Parameters tables. Single idents go into their own arrays and slot idents into sltPrmtr by slot
 * and row. An ident missing from the description gets an "ID not supported" text.
 */
using SCTL;
using Xunit;

public class ParametersTests
{
    [Fact]
    public void ParameterNamesComeFromTheModuleDescription()
    {
        // The tables are static, so Initialize runs before names are assigned.
        Parameters.Initialize();
        ModuleDescription desc = new ModuleDescription
        {
            ModulName = "SGD7S-OSB01A",
            Parameters = new[]
            {
                new ParameterType { ParamIdent = 0x0050, ParamName = "Pc0050 Safety module type" },
                new ParameterType { ParamIdent = 0x0300, ParamName = "Pc0300 Slot 1 function" },
                new ParameterType { ParamIdent = 0x0391, ParamName = "Pc0391 Slot 2 input" },
                new ParameterType { ParamIdent = 0x07A0, ParamName = "Pc07A0 Slot 10 limit" },
            }
        };

        Parameters.AssignParameterNames(desc);

        Assert.Equal("Pc0050 Safety module type", Parameters.Pc0050[0]);
        Assert.Equal("Pc0300 Slot 1 function", Parameters.sltPrmtr[0][0][0]);
        Assert.Equal("Pc0391 Slot 2 input", Parameters.sltPrmtr[1][3][0]);
        Assert.Equal("Pc07A0 Slot 10 limit", Parameters.sltPrmtr[9][12][0]);
        Assert.Equal("ID not supported: 0x0051", Parameters.Pc0051[0]);
    }
}
