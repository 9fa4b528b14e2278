// A small working replacement for TiledSharp (not served here): reads a Tiled map's size and its tile layers,
// whose data is base64 and zlib-compressed as Tiled writes it.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace TiledSharp
{
    public class TmxMap
    {
        public int Width, Height;
        public List<TmxLayer> Layers;

        public TmxMap(string path)
        {
            var map = XDocument.Load(path).Root;
            Width = (int)map.Attribute("width");
            Height = (int)map.Attribute("height");
            Layers = map.Elements("layer").Select(layer => new TmxLayer(layer.Element("data").Value)).ToList();
        }
    }

    public class TmxLayer
    {
        /// <summary>The layer's tiles in row order.</summary>
        public List<TmxLayerTile> Tiles = new List<TmxLayerTile>();

        public TmxLayer(string data)
        {
            var bytes = new MemoryStream();
            new ZLibStream(new MemoryStream(Convert.FromBase64String(data.Trim())), CompressionMode.Decompress).CopyTo(bytes);
            // Each tile is a little-endian 32-bit gid.
            var tiles = bytes.ToArray();
            for (int i = 0; i + 4 <= tiles.Length; i += 4)
            {
                Tiles.Add(new TmxLayerTile { Gid = (int)(BinaryPrimitives.ReadUInt32LittleEndian(tiles.AsSpan(i)) & 0x1FFFFFFF) });
            }
        }
    }

    public class TmxLayerTile
    {
        /// <summary>The tile's one-based index in the map's tilesets, 0 for none; the top three bits, Tiled's flip
        /// flags, are left out.</summary>
        public int Gid;
    }
}
