// Stand-in for the viewer's map import: it opens the import dialog through IImportMap, and its
// five stage callbacks print what they get, take half a second (time to press Cancel) and return
// 0; the viewer's image processing (tiles, mipmaps, compression, packaging) is not rebuilt here.
using System.IO;
using System.Threading;
using DialogStore;

namespace Host
{
	public partial class MainForm
	{
		// Kept in fields so that the delegates handed to the dialog stay alive.
		private ProcessChopper process_chopper_fce;
		private ProcessMipMap process_mipmap_fce;
		private ProcessCompression process_compression_fce;
		private ProcessPackaging process_packaging_fce;
		private ProcessCleaning process_cleaning_fce;

		private void ImportMaps()
		{
			process_chopper_fce = (src, dst, width, height) => Stage("chopper '" + src + "' '" + dst + "' " + width + " " + height);
			process_mipmap_fce = (src, width, height) => Stage("mipmap '" + src + "' " + width + " " + height);
			process_compression_fce = (src, dst, first, other) => Stage("compression '" + src + "' '" + dst + "' " + first + " " + other);
			process_packaging_fce = (src, dst, width, height, first, other, type) => Stage("packaging '" + src + "' '" + dst + "' " + width + " " + height + " " + first + " " + other + " " + type);
			process_cleaning_fce = (orig, compressed, parent) => Stage("cleaning '" + orig + "' '" + compressed + "' '" + parent + "'");
			IImportMap import_map = new ImportMap();
			import_map.Init(process_chopper_fce, process_mipmap_fce, process_compression_fce, process_packaging_fce, process_cleaning_fce, Path.GetTempPath());
			import_map.ShowImportMapDialog(Handle);
		}

		private static int Stage(string line)
		{
			Print(line);
			Thread.Sleep(500);
			return 0;
		}
	}
}
