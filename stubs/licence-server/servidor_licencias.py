#!/usr/bin/env python3
"""Stand-in for the licence activation server that 020_LicenseChecker (LicenseValidator.ActiveLicense)
talks to through commL: the real server can't be had. It speaks the client's protocol for real and
ALWAYS REFUSES the activation; it never activates a module and makes no key.

Protocol (each message 256 bytes, RSA blocks as in stubs/native/dibalcrypt.c: two characters per
block, m = c0 + 256*c1, written as a little-endian 32-bit m^E mod N):
  client -> "KEY:E=<e>,N=<n>,<filler>"                    (plain, its public key)
  server -> enc_client("KEY:E=<E>,N=<N>,<filler>")        (the server's public key)
  client -> enc_server(<type 3><CPU, 20 wide><code><filler>)
  server -> enc_client("RES01" + "0000" + <filler>)       (refused: code 01, module 0000)

usage: servidor_licencias.py [--ip 127.0.0.1] [--puerto 20248] [--registro FILE]
The licence client is pointed at it with the environment variable DFS_LICENCIAS=<ip>.
"""
import argparse, datetime, random, socket, string, struct, sys, threading

CODIGO_RECHAZO = "01"


def primo(n):
    return n >= 2 and all(n % d for d in range(2, int(n ** 0.5) + 1))


def generar_claves():
    while True:
        p, q = random.randrange(1000, 40000), random.randrange(1000, 40000)
        if p != q and primo(p) and primo(q):
            break
    phi = (p - 1) * (q - 1)
    while True:
        e = random.randrange(3, 60000)
        try:
            return e, p * q, pow(e, -1, phi)
        except ValueError:
            pass


def cifrar(texto, e, n):
    datos = texto.encode("latin-1")
    salida = b""
    for i in range(0, len(datos), 2):
        m = datos[i] | ((datos[i + 1] << 8) if i + 1 < len(datos) else 0)
        salida += struct.pack("<I", pow(m, e, n))
    return salida


def descifrar(datos, d, n):
    salida = bytearray()
    for i in range(0, len(datos) - 3, 4):
        m = pow(struct.unpack_from("<I", datos, i)[0], d, n)
        salida += bytes((m & 0xFF, (m >> 8) & 0xFF))
    return salida.decode("latin-1").rstrip("\0")


def relleno(texto, largo=128):
    return texto + "".join(random.choice(string.ascii_uppercase + string.digits) for _ in range(largo - len(texto)))


def leer(con, largo):
    """Reads up to largo bytes: until largo arrive or the sender pauses."""
    datos = b""
    con.settimeout(10)
    while len(datos) < largo:
        try:
            trozo = con.recv(largo - len(datos))
        except socket.timeout:
            break
        if not trozo:
            break
        datos += trozo
        con.settimeout(0.5)
    return datos


def registrar(args, linea):
    linea = datetime.datetime.now().strftime("%Y-%m-%d %H:%M:%S ") + linea
    print(linea, flush=True)
    if args.registro:
        with open(args.registro, "a") as f:
            f.write(linea + "\n")


def atender(con, direccion, args):
    with con:
        clave = leer(con, 256).decode("latin-1")
        partes = clave.replace("=", ",").split(",")
        if not clave.startswith("KEY:E=") or len(partes) < 4:
            registrar(args, "%s: mensaje de claves no valido" % direccion[0])
            return
        e_cli, n_cli = int(partes[1]), int(partes[3])
        e, n, d = generar_claves()
        con.sendall(cifrar(relleno("KEY:E=%d,N=%d," % (e, n)), e_cli, n_cli))
        peticion = descifrar(leer(con, 256), d, n)
        tipo, cpu, resto = peticion[:3], peticion[3:23].strip(), peticion[23:]
        codigo = resto[:-79] if len(resto) > 79 else resto
        con.sendall(cifrar(relleno("RES" + CODIGO_RECHAZO + "0000"), e_cli, n_cli))
        registrar(args, "%s: tipo=%s cpu=%s codigo=%s -> rechazada (%s)" % (direccion[0], tipo, cpu, codigo, CODIGO_RECHAZO))
        leer(con, 256)  # the client closes (or sends FIN) after the answer


def main():
    parser = argparse.ArgumentParser(description="Stand-in licence server: always refuses.")
    parser.add_argument("--ip", default="127.0.0.1")
    parser.add_argument("--puerto", type=int, default=20248)
    parser.add_argument("--registro", default=None)
    args = parser.parse_args()
    if not args.ip.startswith("127."):
        sys.exit("the stand-in listens on this machine only (127.0.0.x)")
    servidor = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    servidor.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    servidor.bind((args.ip, args.puerto))
    servidor.listen(5)
    registrar(args, "servidor de licencias (siempre rechaza) en %s:%d" % (args.ip, args.puerto))
    while True:
        con, direccion = servidor.accept()
        threading.Thread(target=atender, args=(con, direccion, args), daemon=True).start()


if __name__ == "__main__":
    main()
