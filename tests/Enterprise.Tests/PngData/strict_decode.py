# A strict PNG check with Python's zlib alone: signature, every chunk's CRC, one complete zlib stream
# (final block and Adler-32) holding exactly the lines IHDR asks for (8-bit, not interlaced).
# Prints "width height colortype" and the unfiltered pixel bytes in hex; fails on any fault.
import struct, sys, zlib

data = open(sys.argv[1], 'rb').read()
assert data[:8] == b'\x89PNG\r\n\x1a\n', 'signature'
pos, idat, kinds = 8, b'', []
while pos < len(data):
    length, kind = struct.unpack('>I4s', data[pos:pos + 8])
    body = data[pos + 8:pos + 8 + length]
    assert struct.unpack('>I', data[pos + 8 + length:pos + 12 + length])[0] == zlib.crc32(kind + body), 'CRC'
    kinds.append(kind)
    if kind == b'IHDR':
        w, h, depth, ctype, _, _, interlace = struct.unpack('>IIBBBBB', body)
    idat += body if kind == b'IDAT' else b''
    pos += 12 + length
assert kinds[0] == b'IHDR' and kinds[-1] == b'IEND' and depth == 8 and interlace == 0, 'layout'
d = zlib.decompressobj()
raw = d.decompress(idat)
assert d.eof and not d.unused_data, 'zlib stream not finished'
bpp = {0: 1, 2: 3, 3: 1, 4: 2, 6: 4}[ctype]
stride = w * bpp
assert len(raw) == h * (stride + 1), 'image data length'
prev, out = bytearray(stride), bytearray()
for y in range(h):
    f, line = raw[y * (stride + 1)], bytearray(raw[y * (stride + 1) + 1:(y + 1) * (stride + 1)])
    for i in range(stride):
        a, b, c = line[i - bpp] if i >= bpp else 0, prev[i], prev[i - bpp] if i >= bpp else 0
        p = a + b - c
        pred = [0, a, b, (a + b) // 2, a if abs(p - a) <= abs(p - b) and abs(p - a) <= abs(p - c) else b if abs(p - b) <= abs(p - c) else c][f]
        line[i] = (line[i] + pred) & 255
    out += line
    prev = line
print(w, h, ctype, out.hex())
