/*
 * Generic tree node holding one value and a linked list of child nodes, traversed depth-first with
 * each node visited before its children.
 */
using UnityEngine;
using System.Collections.Generic;

public class NTree<T> {
  public T data;
  public LinkedList<NTree<T>> children;
 
  public NTree(T data) {
	  this.data = data;
	  children = new LinkedList<NTree<T>>();
  }
	  
  public void addChild(T data) {
	  children.AddFirst(new NTree<T>(data));
  }
  
  public NTree<T> getChild(int i) {
	  foreach(NTree<T> n in children) {
		  // The index is one-based: 1 returns the newest child, since addChild prepends; 0,
		  // negative or too large returns null.
		  if(--i == 0)
			  return n;
	  }
	  return null;

  }
  public void traverse(NTree<T> node, TreeVisitor<T> visitor) {
	  visitor(node.data);
	  foreach(NTree<T> kid in node.children) {
		  traverse(kid, visitor);
	  }
  }
  
}
