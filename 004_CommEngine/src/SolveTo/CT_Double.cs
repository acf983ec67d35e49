/*
 * Wraps a double that is set only through the constructor and has no accessor.
 */
namespace SolveTo
{
    public class CT_Double
    {
		double value;

		public CT_Double()
		{
		}
		public CT_Double(double val)
		{
			this.value = val;
		}
	}
}
