/*
 * Plain data for one light: an ID, a centre and two radii.
 */
namespace LightMapperForms
{
	public class Light
	{
		public int ID;

		public float X;

		public float Y;

		public float InnerRadius;

		public float OuterRadius;
	}
}
