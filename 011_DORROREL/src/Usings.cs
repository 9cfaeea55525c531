// The message box of the suite is the one class 023 (GarbeLor) holds; 011's callers name it unqualified.
global using CustomMessageBox = GarbeLor.CustomMessageBox;
