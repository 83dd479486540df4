// Stand-in for the outside memory-manager library: the enum files alias this name at file level
// and use none of its members.
public static class BlockMemoryManager
{
}
