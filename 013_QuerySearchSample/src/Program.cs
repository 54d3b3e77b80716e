new SearchService().StartSearch();
// Blocks until Enter, keeping the process and console open.
System.Console.ReadLine();
