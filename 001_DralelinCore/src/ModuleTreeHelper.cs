/*
 * Gathers modules linked through ParentModuleId, either as flat lists or as Tree<Module>
 * structures, loading each level's children from IDBEntityProvider. The flat lists put descendants
 * before the module they start from. The tree builders add one node per module and recurse through
 * GetAllChildModule for every node. One tree variant first walks upward so that the starting
 * module appears under its ancestors.
 */
namespace Dralelin.Core
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	public static class ModuleTreeHelper
	{
		#region Methodes
		/**
		 * GetModuleList
		 * 
		 * aParentModule: Has to be not null, Need a Parent Module
		 */
		public static List<Module> GetModuleList(Module aParentModule)
		{
			List<Module> ModuleList = new List<Module>();
			if (aParentModule != null)
			{
				// Descendants are added first and the parent last. Example: P with child C and
				// grandchild G gives [G, C, P].
				AddSubModules(aParentModule, ModuleList);
				ModuleList.Add(aParentModule);
			}
			return ModuleList;
		}

		public static List<Module> GetModuleExpanderList(Module aParentModule)
		{
			List<Module> ModuleList = new List<Module>();
			if (aParentModule != null)
			{
				AddExpanderModules(aParentModule, ModuleList);
				ModuleList.Add(aParentModule); 
			}
			return ModuleList;
		}

		/// <summary>
		/// Only direct children flagged IsExpanderUnit are added, with no recursion. Every stored
		/// Module is loaded in order to filter by ParentModuleId.
		/// </summary>
		private static void AddExpanderModules(Module aModule, List<Module> aModuleList)
		{
			if (aModule != null)
			{
				var ExpandList = ServiceLocator.Get<IDBEntityProvider>().GetAll<Module>()
							.Where(e => (e.ParentModuleId == aModule.Id && e.ParentModuleId != null))
							.ToList();
				foreach (Module expanderModule in ExpandList)
				{
					if (expanderModule.IsExpanderUnit)
						aModuleList.Add(expanderModule);
				}
			}
		}

		private static void AddSubModules(Module aModule, List<Module> aModuleList)
		{
			if (aModule != null)
			{
				List<Module> ModuleList = ServiceLocator.Get<IDBEntityProvider>().GetAllChildModule(aModule.Id);
				foreach (Module module in ModuleList)
				{
					// A module already in the list is neither added again nor descended into. Each
					// child is added after its own subtree.
					if (aModuleList.FirstOrDefault(m => m.Id == module.Id) == null)
					{
						AddSubModules(module, aModuleList);
						aModuleList.Add(module);
					}
				}
			}
		}


		/**
		 * GetCompletModuleTree
		 */
		public static Tree<Module> GetCompletModuleTree()
		{
			Tree<Module> Tree = new Tree<Module>();
			// Roots are the modules without a ParentModuleId, and each one becomes a top node with
			// its full subtree below it.
			List<Module> ModuleRootList = ServiceLocator.Get<IDBEntityProvider>().GetAll<Module>()
				.Where(m => !m.ParentModuleId.HasValue).ToList();
			foreach (Module m in ModuleRootList)
			{
				TreeNode<Module> RootNode = Tree.AddNode(m);
				BuildChildModules(RootNode);
			}
			return Tree;
		}
		public static Tree<Module> GetCompletModuleTree(Module aFromModule)
		{
			if (aFromModule == null)
				throw new ArgumentNullException("aFromModule");
			Tree<Module> Tree = new Tree<Module>();
			// Build treenode from eventual parent module to top root module Not just FromModule
			TreeNode<Module> RootNode = BuildToRootNodeFromModuleNode(aFromModule, Tree);
			BuildChildModules(RootNode);
			return Tree;
		}
		/**
		 * GetModuleTree
		 * 
		 * aParentModule: Can be null
		 */
		public static Tree<Module> GetModuleTree(Module aParentModule)
		{
			Tree<Module> Tree = new Tree<Module>();
			if (aParentModule != null)
			{
				TreeNode<Module> RootNode = Tree.AddNode(aParentModule);
				BuildChildModules(RootNode);
			}
			return Tree;
		}
		/**
		 * BuildToRootNodeFromModuleNode
		 */
		private static TreeNode<Module> BuildToRootNodeFromModuleNode(Module aModule, Tree<Module> aTree)
		{
			if (aModule.ParentModuleId != null)
			{
				Module ParentModule = ServiceLocator.Get<IDBEntityProvider>().GetById<Module>(aModule.ParentModuleId.Value);
				if (ParentModule != null)
				{
					TreeNode<Module> ParentNode = BuildToRootNodeFromModuleNode(ParentModule, aTree);
					return ParentNode.AddChildNode(aModule);
				}
				else
					return aTree.AddNode(aModule);
			}
			else
				return aTree.AddNode(aModule);
		}
		/**
		 * BuildChildModules
		 */
		private static void BuildChildModules(TreeNode<Module> aParentNode)
		{
			// Children are loaded and expanded depth first, making one provider call per node.
			List<Module> ChildModuleList = ServiceLocator.Get<IDBEntityProvider>().GetAllChildModule(aParentNode.Value.Id);
			foreach (Module module in ChildModuleList)
			{
				TreeNode<Module> ChildNode = aParentNode.AddChildNode(module);
				BuildChildModules(ChildNode);
			}
		}
		#endregion
	}
}
