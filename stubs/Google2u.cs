// Stand-in for the Google2u runtime: the two interfaces that the generated localisation tables
// (src/Google2u) implement.
namespace Google2u
{
	public interface IGoogle2uRow
	{
	}

	public interface IGoogle2uDB
	{
	}
}
