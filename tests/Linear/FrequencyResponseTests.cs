using System.Numerics;
using Linear.Common.NumericalLib;
using NUnit.Framework;

namespace OBDEREN.Tests.Linear
{
    public class FrequencyResponseTests
    {
        // An integrator (one pole at the origin) over 1 to 1000, referenced to 10: the magnitude
        // is 0 dB at the reference frequency and falls 20 dB a decade.
        [Test]
        public void MagnitudeIsZeroDecibelsAtTheReferenceFrequency()
        {
            var response = new FrequencyResponse(new Complex[0], new[] { Complex.Zero }, 1, 1000, 10);
            double[] freqs = response.getFreqs(), mags = response.getMags();
            Assert.That(freqs[100], Is.EqualTo(10).Within(1e-9));
            Assert.That(mags[100], Is.EqualTo(0).Within(1e-9));
            Assert.That(mags[200], Is.EqualTo(-20).Within(1e-9));
        }
    }
}
