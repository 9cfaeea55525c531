using System;
using Xunit;
public class SondaTests
{
    [Fact]
    public void Ruta()
    {
        throw new Exception("SP=" + System.Windows.Forms.Application.StartupPath + " CD=" + Environment.CurrentDirectory + " BASE=" + AppDomain.CurrentDomain.BaseDirectory);
    }
}
