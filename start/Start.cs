public static class StartProgram { public static void Main() {} }
