// Stand-in for the GGMplus data server (http://ddfe.curtin.edu.au/gravitymodels/GGMplus/), which
// cannot be reached from here. It listens on the given port and answers the proxy-form requests
// that the program sends when it is started with http_proxy=http://127.0.0.1:PORT:
//   GGMplus_readme.dat                   a text that describes this stand-in's data
//   data/<dir>/<TILE>.<func>             one tile, 2500 x 2500 big-endian values
//   data/<dir>/<TILE>.<func>.png         a preview image of the same field
// where func is ga, dg, xi, eta or ha and dir is func, or geoid for ha. Any tile that is not in the
// program's tile list (_GGMplus_tilelist_dh.txt), and any other address, gets 404.
//
// A tile is named by its south-west corner (S20E120 spans 20S-15S and 120E-125E) and a cell is
// 0.002 degrees. Value number c*2500 + r (from 0) is the cell in column c from the western edge and
// row r from the southern edge, computed at the cell's centre: latitude = south + (r + 0.5) * 0.002,
// longitude = west + (c + 0.5) * 0.002, both in degrees; phi and lambda are the same in radians.
// Nothing is stored: every value is computed from these formulas, so neighbouring tiles join:
//   N   = 30 sin(2 phi) cos(3 lambda) + 15 cos(phi) sin(5 lambda)        height anomaly in metres
//   ha  = round(1000 N)                                   quasi-geoid height, mm, 4-byte integer
//   dg  = round(9 N)                                      gravity disturbance, 0.1 mGal, 2-byte
//   ga  = round(10 gamma + 9 N), gamma = 978032.67715 (1 + 0.0019318513 sin^2 phi)
//         / sqrt(1 - 0.00669438 sin^2 phi)                gravity in 0.1 mGal (gamma in mGal), 4-byte
//   xi  = round(2062648 / 6371000 * -(60 cos(2 phi) cos(3 lambda) - 15 sin(phi) sin(5 lambda)))
//                                                         north-south deflection, 0.1 arcsec, 2-byte
//   eta = round(2062648 / 6371000 * -(75 cos(5 lambda) - 180 sin(phi) sin(3 lambda)))
//                                                         east-west deflection, 0.1 arcsec, 2-byte
// (xi and eta are -dN/dphi / R and -dN/dlambda / (R cos phi) for R = 6371000 m, in 0.1 arcsec.)
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace GGMplusDataServer
{
    public static class DataServer
    {
        const string Host = "ddfe.curtin.edu.au";
        const string Root = "/gravitymodels/GGMplus/";
        static readonly Regex TilePath = new Regex(@"^data/(ga|dg|xi|eta|geoid)/([NS]\d\d[EW]\d\d\d)\.(ga|dg|xi|eta|ha)(\.png)?$");
        static HashSet<string> tiles;

        static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            Start(port);
            Console.WriteLine("GGMplus data server stand-in on port " + port);
            Thread.Sleep(Timeout.Infinite);
        }

        public static void Start(int port)
        {
            tiles = new HashSet<string>(File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "_GGMplus_tilelist_dh.txt")));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (true)
                    Answer(listener.GetContext());
            });
            thread.IsBackground = true;
            thread.Start();
        }

        static void Answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                Uri url = context.Request.Url;
                string path = url.Host == Host && url.AbsolutePath.StartsWith(Root) ? url.AbsolutePath.Substring(Root.Length) : "";
                Match m = TilePath.Match(path);
                byte[] body = null;
                if (path == "GGMplus_readme.dat")
                    body = Encoding.ASCII.GetBytes("GGMplus data server stand-in: every tile is computed from smooth formulas\n"
                        + "of latitude and longitude (see DataServer.cs); it is not the GGMplus model.\n");
                else if (m.Success && m.Groups[1].Value == (m.Groups[3].Value == "ha" ? "geoid" : m.Groups[3].Value)
                    && tiles.Contains(m.Groups[2].Value))
                    body = m.Groups[4].Success ? Preview(m.Groups[2].Value, m.Groups[3].Value) : Tile(m.Groups[2].Value, m.Groups[3].Value);

                if (body == null)
                    response.StatusCode = 404;
                else
                {
                    response.ContentLength64 = body.Length;
                    response.OutputStream.Write(body, 0, body.Length);
                }
            }
            catch (Exception)
            {
                // The program closes the connection test's stream without reading it.
            }
            try { response.Close(); } catch (Exception) { }
        }

        /// <summary>
        /// The tile's values in file order, big-endian, 4 bytes for ga and ha and 2 for the rest.
        /// </summary>
        static byte[] Tile(string tile, string func)
        {
            int size = func == "ga" || func == "ha" ? 4 : 2;
            byte[] body = new byte[2500 * 2500 * size];
            int posn = 0;
            for (int c = 0; c < 2500; c++)
            {
                for (int r = 0; r < 2500; r++)
                {
                    int value = Value(tile, func, c, r);
                    for (int b = size - 1; b >= 0; b--)
                        body[posn++] = (byte)(value >> (8 * b));
                }
            }
            return body;
        }

        /// <summary>
        /// A 250 x 250 image of every tenth cell, north up, coloured from blue (lowest) to red.
        /// </summary>
        static byte[] Preview(string tile, string func)
        {
            int[,] values = new int[250, 250];
            int min = int.MaxValue, max = int.MinValue;
            for (int x = 0; x < 250; x++)
            {
                for (int y = 0; y < 250; y++)
                {
                    values[x, y] = Value(tile, func, x * 10, 2499 - y * 10);
                    min = Math.Min(min, values[x, y]);
                    max = Math.Max(max, values[x, y]);
                }
            }
            using (Bitmap image = new Bitmap(250, 250))
            using (MemoryStream png = new MemoryStream())
            {
                for (int x = 0; x < 250; x++)
                {
                    for (int y = 0; y < 250; y++)
                    {
                        int level = max == min ? 128 : (int)(255L * (values[x, y] - min) / (max - min));
                        image.SetPixel(x, y, Color.FromArgb(level, 64, 255 - level));
                    }
                }
                image.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }

        /// <summary>
        /// The value of the cell in column c and row r of the tile, from the formulas at the top.
        /// </summary>
        public static int Value(string tile, string func, int c, int r)
        {
            double south = int.Parse(tile.Substring(1, 2)) * (tile[0] == 'S' ? -1 : 1);
            double west = int.Parse(tile.Substring(4, 3)) * (tile[3] == 'W' ? -1 : 1);
            double phi = (south + (r + 0.5) * 0.002) * Math.PI / 180;
            double lambda = (west + (c + 0.5) * 0.002) * Math.PI / 180;
            double n = 30 * Math.Sin(2 * phi) * Math.Cos(3 * lambda) + 15 * Math.Cos(phi) * Math.Sin(5 * lambda);
            double sin2 = Math.Sin(phi) * Math.Sin(phi);
            switch (func)
            {
                case "ha":
                    return (int)Math.Round(1000 * n);
                case "dg":
                    return (int)Math.Round(9 * n);
                case "ga":
                    return (int)Math.Round(10 * 978032.67715 * (1 + 0.0019318513 * sin2) / Math.Sqrt(1 - 0.00669438 * sin2) + 9 * n);
                case "xi":
                    return (int)Math.Round(2062648 / 6371000.0 * -(60 * Math.Cos(2 * phi) * Math.Cos(3 * lambda) - 15 * Math.Sin(phi) * Math.Sin(5 * lambda)));
                default:
                    return (int)Math.Round(2062648 / 6371000.0 * -(75 * Math.Cos(5 * lambda) - 180 * Math.Sin(phi) * Math.Sin(3 * lambda)));
            }
        }
    }
}
