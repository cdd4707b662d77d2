namespace System.Collections.Generic
{
	/// <summary>
	/// A tree of trees whose nodes inherit from ComplexTreeNode.
	/// </summary>
	public class ComplexTree<T> : ComplexTreeNode<T>
		where T : ComplexTreeNode<T>
	{
	}

	/// <summary>
	/// A subtree whose nodes inherit from ComplexTreeNode.
	/// </summary>
	public class ComplexSubtree<T> : ComplexTreeNode<T>
		where T: ComplexTreeNode<T>
	{
	}
}
