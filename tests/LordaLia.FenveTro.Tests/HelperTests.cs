using System.ServiceModel;
using LordaLia.WCFErrorHandlers;
using Xunit;

namespace LordaLia.FenveTro.Tests
{
    public class HelperTests
    {
        [Fact]
        public void ThrowFaultException_TakesOracleCodeAndText()
        {
            var fault = Assert.Throws<FaultException<ErrorsFault>>(
                () => Helper.ThrowFaultException(500, "ORA-20005: Договор не найден\nORA-06512: at line 1"));
            Assert.Equal(20005, fault.Detail.Errors[0].Code);
            Assert.Equal("Договор не найден\n", fault.Detail.Errors[0].Message);

            fault = Assert.Throws<FaultException<ErrorsFault>>(() => Helper.ThrowFaultException(500, "plain failure"));
            Assert.Equal(500, fault.Detail.Errors[0].Code);
            Assert.Equal("plain failure", fault.Detail.Errors[0].Message);
        }
    }
}
