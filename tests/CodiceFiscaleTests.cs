/*
 * Checks UtilityLib.CodiceFiscale in both directions: a known code validates and is rebuilt from
 * the person's data, malformed or null codes fail, and place names resolve to their codes.
 */
using System;
using UtilityLib;
using Xunit;

namespace SendMedClient.Tests
{
    public class CodiceFiscaleTests
    {
        // Made-up person: GIOVANNA BIANCHI, female, 15/08/1975, born in Forlì (D704).
        private const string Codice = "BNCGNN75M55D704O";

        [Fact]
        public void KnownCodeChecksAndIsRebuiltFromPersonData()
        {
            var cf = new CodiceFiscale();
            Assert.True(cf.CheckCodiceFiscale(Codice));
            // Passing false gives the female day part: 15 + 40 = 55.
            Assert.Equal(Codice, cf.GetCodiceFiscale("GIOVANNA", "BIANCHI", false, new DateTime(1975, 8, 15), "FORLÌ"));
        }

        [Theory]
        [InlineData("BNCGNN75M55D704A")]   // wrong check character
        [InlineData("BNCGNN75M55D704")]    // too short
        [InlineData("BNCGNN7AM55D704O")]   // letter outside omocodia in a digit position
        [InlineData(null)]
        public void BadCodesFail(string codice)
        {
            Assert.False(new CodiceFiscale().CheckCodiceFiscale(codice));
        }

        [Fact]
        public void UnknownPlaceGivesNoCode()
        {
            // An unknown birthplace yields an empty string rather than a partial code.
            Assert.Equal("", new CodiceFiscale().GetCodiceFiscale("GIOVANNA", "BIANCHI", false, new DateTime(1975, 8, 15), "ATLANTIDE"));
        }

        [Theory]
        [InlineData("FORLI''", "D704")]
        [InlineData("SANT''AGATA DI MILITELLO", "I328")]
        [InlineData("", "")]
        public void GetCharComuneReadsConvertCityForm(string comune, string codice)
        {
            // Names are passed with each apostrophe doubled; an empty name gives an empty code.
            Assert.Equal(codice, new CodiceFiscale().GetCharComune(comune));
        }
    }
}
