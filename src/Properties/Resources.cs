/*
 * Exposes embedded PNG images as properties, each read decoding the resource named
 * GTDLog2.Properties.<name>.png.
 */
using System.Drawing;

namespace GTDLog2.Properties
{
	/// <summary>
	/// 프로그램에 포함된 이미지 리소스입니다. 그림은 빈 자리표시 이미지입니다.
	/// </summary>
	internal static class Resources
	{
		private static Image Load(string name)
		{
			// Every property read builds a new Bitmap, so each caller gets its own Image to
			// dispose. A resource name that is not embedded leaves no stream, and the constructor
			// throws.
			return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("GTDLog2.Properties." + name + ".png"));
		}

		internal static Image icoStar_true { get { return Load("icoStar_true"); } }
		internal static Image icoStar_false2 { get { return Load("icoStar_false2"); } }
		internal static Image icoAction1 { get { return Load("icoAction1"); } }
		internal static Image icoWait1 { get { return Load("icoWait1"); } }
		internal static Image icoProject1 { get { return Load("icoProject1"); } }
		internal static Image pr1 { get { return Load("pr1"); } }
		internal static Image pr2 { get { return Load("pr2"); } }
		internal static Image pr3 { get { return Load("pr3"); } }
		internal static Image pr4 { get { return Load("pr4"); } }
	}
}
