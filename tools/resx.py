#!/usr/bin/env python3
"""Writes a .resx: strings (name=text) and blank PNG placeholder images (name:WxH).

usage: resx.py OUT.resx [--signos[=REGEX]] [name=text ...] [name:WxH ...] [name:icon] [@X.Designer.cs ...]
(a later argument for the same name replaces an earlier one)
@X.Designer.cs takes every key of a strongly-typed resource class: a string gets the text of its
"Looks up a localized string similar to" comment, else the key itself; an image, a blank 64x64 one.
%X.cs takes every resources.GetObject/GetString key of a form's InitializeComponent.
A blank image stands for a picture that was not supplied; with --signos each image (but those whose
name matches REGEX) is a plain drawn sign instead: a framed grey square with the initials of the
name's words (or its first three letters).
"""
import base64, struct, sys, zlib
from xml.sax.saxutils import escape

# 3x5 letters, one octal digit per row (4 = left pixel).
LETRAS = dict(zip("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", "25755 65656 34443 65556 74647 74644 34553 55755 72227 11152 55655 44447 "
    "57755 57775 25552 65644 25573 65655 34216 72222 55557 55552 55775 55255 55222 71247 75557 26227 61247 61216 55711 74616 "
    "34757 71222 75757 75711".split()))

def signo(w, h, nombre, x, y):
    """Pixel colour of the sign for nombre: a dark frame, a light grey square, up to three letters in black."""
    if x < 2 or y < 2 or x >= w - 2 or y >= h - 2:
        return b"\x40\x40\x60\xff"
    palabras = re.findall(r"[A-Z]?[a-z]+|[A-Z]+(?![a-z])", nombre)
    texto = [c for c in ("".join(p[0] for p in palabras) if len(palabras) > 1 else nombre).upper() if c in LETRAS][:3]
    e = max(1, min((w - 8) // (4 * max(len(texto), 1)), (h - 8) // 5))
    cx, cy = (x - (w - 4 * e * len(texto) + e) // 2) // e, (y - (h - 5 * e) // 2) // e
    if 0 <= cy < 5 and 0 <= cx < 4 * len(texto) and cx % 4 < 3 and int(LETRAS[texto[cx // 4]][cy]) >> (2 - cx % 4) & 1:
        return b"\x00\x00\x00\xff"
    return b"\xd8\xd8\xd8\xff"

def png(w, h, nombre=None):
    raw = b"".join(b"\0" + b"".join(signo(w, h, nombre, x, y) if nombre else b"\xff\xff\xff\x00" for x in range(w)) for y in range(h))
    def chunk(t, d):
        return struct.pack(">I", len(d)) + t + d + struct.pack(">I", zlib.crc32(t + d) & 0xffffffff)
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", w, h, 8, 6, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(raw, 9)) + chunk(b"IEND", b""))

def ico():
    # A 16x16 32-bit icon in BMP form (Mono's Icon does not read PNG-compressed icons).
    bmp = struct.pack("<IiiHHIIiiII", 40, 16, 32, 1, 32, 0, 16 * 16 * 4 + 16 * 4, 0, 0, 0, 0)
    img = bmp + b"\xff\xff\xff\x00" * 256 + b"\0" * (16 * 4)
    return struct.pack("<HHH", 0, 1, 1) + struct.pack("<BBBBHHII", 16, 16, 0, 0, 1, 32, len(img), 22) + img

HEAD = """<?xml version="1.0" encoding="utf-8"?>
<root>
  <resheader name="resmimetype"><value>text/microsoft-resx</value></resheader>
  <resheader name="version"><value>2.0</value></resheader>
  <resheader name="reader"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>
  <resheader name="writer"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>
"""
BIN = '  <data name="{}" type="{}" mimetype="application/x-microsoft.net.object.bytearray.base64"><value>{}</value></data>\n'

import re
def designer(path):
    text = open(path, encoding="utf-8-sig", errors="replace").read()
    for m in re.finditer(r'(?:((?:\s*///[^\n]*\n)+)\s*)?(?:public|internal) static (\S+) (\w+)\s*\{\s*get\s*\{[^}]*?Get(String|Object)\("([^"]+)"', text):
        doc, tipo, _, clase, clave = m.groups()
        if clase == "String":
            t = re.search(r"similar to (.*?)\.?\s*///\s*</summary>", re.sub(r"\s*///\s*", " /// ", doc or ""), re.S)
            v = t.group(1).replace(" /// ", "\n") if t else clave
            yield clave + "=" + v.replace("&lt;", "<").replace("&gt;", ">").replace("&amp;", "&")
        else:
            yield clave + (":icon" if tipo.endswith("Icon") else ":64x64")

def formulario(path):
    text = open(path, encoding="utf-8-sig", errors="replace").read()
    for m in re.finditer(r'(?:\(\(([\w.]+)\)\()?resources\.Get(Object|String)\("([^"]+)"\)', text):
        tipo, clase, clave = m.groups()
        if clase == "String":
            yield clave + "=" + clave
        elif tipo and tipo.endswith("Icon"):
            yield clave + ":icon"
        elif tipo and (tipo.endswith("Image") or tipo.endswith("Bitmap")):
            yield clave + ":64x64"

signos = next((a for a in sys.argv[2:] if a.startswith("--signos")), None)
args = []
for arg in (a for a in sys.argv[2:] if a != signos):
    args.extend(designer(arg[1:]) if arg.startswith("@") else formulario(arg[1:]) if arg.startswith("%") else [arg])
args = list({(a.split("=", 1)[0] if "=" in a else a.rsplit(":", 1)[0]): a for a in args}.values())
out = [HEAD]
for arg in args:
    if "=" in arg:
        k, v = arg.split("=", 1)
        out.append('  <data name="{}" xml:space="preserve"><value>{}</value></data>\n'.format(escape(k, {'"': "&quot;"}), escape(v)))
    elif arg.endswith(":icon"):
        out.append(BIN.format(arg[:-5], "System.Drawing.Icon, System.Drawing", base64.b64encode(ico()).decode()))
    else:
        k, size = arg.rsplit(":", 1)
        w, h = (int(x) for x in size.lower().split("x"))
        dibujo = signos and not (len(signos) > 9 and re.search(signos[9:], k))
        out.append(BIN.format(k, "System.Drawing.Bitmap, System.Drawing", base64.b64encode(png(w, h, k if dibujo else None)).decode()))
out.append("</root>\n")
open(sys.argv[1], "w", encoding="utf-8").write("".join(out))
