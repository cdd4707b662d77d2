namespace System.Collections.Generic
{
	/// <summary>
	/// A node of a tree whose node type is T; the base of ComplexTree and ComplexSubtree.
	/// </summary>
	public class ComplexTreeNode<T>
		where T : ComplexTreeNode<T>
	{
	}
}
