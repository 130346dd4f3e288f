# Writes the PNG files that PngTests loads, with Python's zlib and struct alone:
#   truecolor.png  5x5 RGB, 8 bits; row y uses filter y (None, Sub, Up, Average, Paeth);
#                  the image data is split into IDAT chunks of 13 bytes; bKGD 0x12,0x34,0x56
#   indexed.png    9x3, 1-bit palette (red, blue), tRNS gives red alpha 0x80; pixel = (x + y) % 3 == 0
# Run: python3 make_test_pngs.py (in this folder)
import struct, zlib

def chunk(kind, data):
    return struct.pack('>I', len(data)) + kind + data + struct.pack('>I', zlib.crc32(kind + data))

def paeth(a, b, c):
    p = a + b - c
    pa, pb, pc = abs(p - a), abs(p - b), abs(p - c)
    return a if pa <= pb and pa <= pc else b if pb <= pc else c

def filtered(rows, bpp, filters):
    out, prev = b'', bytes(len(rows[0]))
    for row, f in zip(rows, filters):
        line = bytearray([f])
        for i, x in enumerate(row):
            a = row[i - bpp] if i >= bpp else 0
            c = prev[i - bpp] if i >= bpp else 0
            line.append((x - [0, a, prev[i], (a + prev[i]) // 2, paeth(a, prev[i], c)][f]) & 255)
        out, prev = out + bytes(line), row
    return out

def png(w, h, bitdepth, colortype, idat_parts, extra=b''):
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', w, h, bitdepth, colortype, 0, 0, 0))
            + extra + b''.join(chunk(b'IDAT', p) for p in idat_parts) + chunk(b'IEND', b''))

rows = [bytes(v & 255 for x in range(5) for v in (x * 50 + y * 7, y * 60 + x * 3, x * y * 20 + 9)) for y in range(5)]
data = zlib.compress(filtered(rows, 3, [0, 1, 2, 3, 4]))
open('truecolor.png', 'wb').write(png(5, 5, 8, 2, [data[i:i + 13] for i in range(0, len(data), 13)],
                                      chunk(b'bKGD', bytes([0, 0x12, 0, 0x34, 0, 0x56]))))

rows = [bytes([sum(((x + y) % 3 == 0) << (7 - x % 8) for x in range(b * 8, min(9, b * 8 + 8))) for b in range(2)]) for y in range(3)]
open('indexed.png', 'wb').write(png(9, 3, 1, 3, [zlib.compress(filtered(rows, 1, [0, 1, 2]))],
                                    chunk(b'PLTE', bytes([255, 0, 0, 0, 0, 255])) + chunk(b'tRNS', b'\x80')))
