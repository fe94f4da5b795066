using System;
using System.Text;
using Xunit;

namespace Tests
{
	// Module1's computations other than the projections, with the native structs laid out in
	// buffers at the offsets the code reads.
	public unsafe class Module1ComputationTests
	{
		const double Deg = Math.PI / 180;

		// Geodetic (h = 0) to geocentric, moved by (dx, dy, dz), and back to geodetic on the other
		// ellipsoid by iteration: the full route the abridged Molodensky shift approximates.
		static double[] ShiftThroughGeocentric(double lat, double lon, double a1, double invF1, double a2, double invF2, double dx, double dy, double dz)
		{
			double e1 = 2 / invF1 - 1 / (invF1 * invF1), e2 = 2 / invF2 - 1 / (invF2 * invF2);
			double n = a1 / Math.Sqrt(1 - e1 * Math.Pow(Math.Sin(lat * Deg), 2));
			double x = n * Math.Cos(lat * Deg) * Math.Cos(lon * Deg) + dx, y = n * Math.Cos(lat * Deg) * Math.Sin(lon * Deg) + dy;
			double z = n * (1 - e1) * Math.Sin(lat * Deg) + dz, p = Math.Sqrt(x * x + y * y), phi = Math.Atan2(z, p * (1 - e2));
			for (int i = 0; i < 10; i++)
			{
				double n2 = a2 / Math.Sqrt(1 - e2 * Math.Pow(Math.Sin(phi), 2));
				phi = Math.Atan2(z + e2 * n2 * Math.Sin(phi), p);
			}
			return new[] { phi / Deg, Math.Atan2(y, x) / Deg };
		}

		[Fact]
		public void DatumShiftBetweenTwoProjectionsFollowsTheGeocentricTranslation()
		{
			// Projection: dx, dy, dz at +40..+56, then the datum item at +8 with a at +64, 1/f at
			// +80; ComputeDatumParameters fills b (+72) and e² (+88).
			double* ed50 = stackalloc double[12];
			double* wgs = stackalloc double[12];
			ed50[5] = -87;
			ed50[6] = -98;
			ed50[7] = -121;
			ed50[8] = 6378388;
			ed50[10] = 297;
			wgs[8] = 6378137;
			wgs[10] = 298.257223563;
			Module1.ComputeDatumParameters((DatumItem*)(ed50 + 1));
			Module1.ComputeDatumParameters((DatumItem*)(wgs + 1));
			Assert.Equal(6356752.3142, wgs[9], 1e-4);
			Assert.Equal(0.00669437999014, wgs[11], 1e-14);
			Assert.Equal(0.0067226700223, ed50[11], 1e-13);
			double* from = stackalloc double[2];
			double* to = stackalloc double[2];
			foreach (double[] ll in new[] { new[] { 50.0, 14.0 }, new[] { 40.4, -3.7 }, new[] { 60.2, 24.9 } })
			{
				from[0] = ll[0];
				from[1] = ll[1];
				Module1.DatumShift((Projection*)ed50, (std.ee*)to, (std.ee*)from, (Projection*)wgs);
				double[] expected = ShiftThroughGeocentric(ll[0], ll[1], 6378388, 297, 6378137, 298.257223563, -87, -98, -121);
				Assert.Equal(expected[0], to[0], 2e-6);
				Assert.Equal(expected[1], to[1], 2e-6);
				Assert.True(Math.Abs(to[0] - ll[0]) > 3e-4);
			}
		}

		[Fact]
		public void Md5BlockTransformGivesTheRfc1321DigestOfAbcAndCrcInitThenFinalIsZero()
		{
			// MD5Hash: count at +0, the four state words at +8, seeded by myp.
			byte* hash = stackalloc byte[112];
			Module1.MD5HashInit((MD5Hash*)hash, 0);
			uint* block = stackalloc uint[16];
			byte* bytes = (byte*)block;
			bytes[0] = (byte)'a';
			bytes[1] = (byte)'b';
			bytes[2] = (byte)'c';
			bytes[3] = 0x80;
			block[14] = 24;
			Module1.MD5Transform((uint*)(hash + 8), block);
			StringBuilder hex = new StringBuilder();
			for (int i = 8; i < 24; i++)
				hex.Append(hash[i].ToString("x2"));
			Assert.Equal("900150983cd24fb0d6963f7d28e17f72", hex.ToString());

			uint crc = 12345;
			Module1.Crc32Init(&crc);
			Module1.Crc32Finish(&crc);
			Assert.Equal(0u, crc);
		}

		[Fact]
		public void TriangleShapeAndAffineCoordinatesInATriangle()
		{
			Assert.InRange(Module1.TriangleShapeDeviation(0, 0, 1, 0, 0.5, Math.Sqrt(3) / 2), 0, 1e-4);
			Assert.Equal(Math.PI / 3, Module1.TriangleShapeDeviation(0, 0, 1, 0, 0, 1), 1e-4);
			double* p = stackalloc double[10];
			double[] corners = { 1, 2, 5, 3, 2, 7, 0, 0 };
			for (int i = 0; i < 6; i++)
				p[i] = corners[i];
			// point = i1 + 0.25 (i2 - i1) + 0.5 (i3 - i1)
			p[6] = 1 + 0.25 * 4 + 0.5 * 1;
			p[7] = 2 + 0.25 * 1 + 0.5 * 5;
			Module1.MapHolderTriangleCoordinates(null, (std.ee*)(p + 8), (std.ee*)p, (std.ee*)(p + 2), (std.ee*)(p + 4), (std.ee*)(p + 6));
			Assert.Equal(0.25, p[8], 1e-12);
			Assert.Equal(0.5, p[9], 1e-12);
		}

		[Fact]
		public void EmptyBoundsAreNanAndThePrintPageScaleFollowsRatioAndScale()
		{
			double* box = stackalloc double[8];
			Assert.False(Module1.BoundingBoxIsUnset((BoundingBox*)box));
			Assert.True(Module1.BoundingBoxIsUnset(Module1.ConstructBoundingBox((BoundingBox*)box)));
			double* dir = stackalloc double[10];
			Module1.MapDirectoryConstruct((MapHolder.MapDirectory*)dir);
			Assert.True(double.IsNaN(dir[0]) && double.IsNaN(dir[3]));

			Assert.Equal(4, Module1.PrintPixelsPerUnit(200, 800, 1, 1000), 1e-12);
			CSize size;
			Module1.PrintPageExtent(&size, 210, 297, 1, 500);
			Assert.Equal(new[] { 105, 148 }, new[] { size.cx, size.cy });
		}

		[Fact]
		public void SocketNewLinesAreFoundAndACrLfSplitOverTwoReceivesIsSkippedOnce()
		{
			Socket socket = default(Socket);
			bool finish;
			fixed (byte* data = Encoding.ASCII.GetBytes("AB\r\nC\n\nD\r"))
			{
				sbyte* s = (sbyte*)data;
				Assert.Equal(2, Module1.FindNewLine(&socket, s, 9, 0));
				Assert.Equal(5, Module1.FindNewLine(&socket, s, 9, 4));
				Assert.Equal(2, Module1.FindNewLine(&socket, s, 2, 0));
				Assert.Equal(4, Module1.SkipNewLine(&socket, s, 9, 2, &finish));
				Assert.True(finish);
				Assert.Equal(6, Module1.SkipNewLine(&socket, s, 9, 5, &finish));
				Assert.True(finish);
				// A CR at the end of one receive and the LF at the start of the next are one break;
				// a second CR starts a new one.
				Assert.Equal(9, Module1.SkipNewLine(&socket, s, 9, 8, &finish));
				Assert.False(finish);
				Assert.Equal(1, Module1.SkipNewLine(&socket, s + 3, 6, 0, &finish));
				Assert.True(finish);
				Module1.SkipNewLine(&socket, s, 9, 8, &finish);
				Assert.Equal(0, Module1.SkipNewLine(&socket, s + 8, 1, 0, &finish));
				Assert.True(finish);
			}
		}
	}
}
