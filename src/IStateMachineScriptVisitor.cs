using System;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;
using IToken = Antlr4.Runtime.IToken;

namespace ZalmeFen.Procedure {
/// <summary>
/// This interface defines a complete generic visitor for a parse tree produced
/// by <see cref="StateMachineScriptParser"/>.
/// </summary>
/// <typeparam name="Result">The return type of the visit operation.</typeparam>
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.6.6")]
[System.CLSCompliant(false)]
public interface IStateMachineScriptVisitor<Result> : IParseTreeVisitor<Result> {
	/// <summary>
	/// Visit a parse tree produced by <see cref="StateMachineScriptParser.defState"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitDefState([NotNull] StateMachineScriptParser.DefStateContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="StateMachineScriptParser.defState2"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitDefState2([NotNull] StateMachineScriptParser.DefState2Context context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="StateMachineScriptParser.defBranch"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitDefBranch([NotNull] StateMachineScriptParser.DefBranchContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="StateMachineScriptParser.defBranch2"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitDefBranch2([NotNull] StateMachineScriptParser.DefBranch2Context context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="StateMachineScriptParser.defEvent"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitDefEvent([NotNull] StateMachineScriptParser.DefEventContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="StateMachineScriptParser.defTransition"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitDefTransition([NotNull] StateMachineScriptParser.DefTransitionContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="StateMachineScriptParser.machine"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitMachine([NotNull] StateMachineScriptParser.MachineContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="StateMachineScriptParser.@namespace"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitNamespace([NotNull] StateMachineScriptParser.NamespaceContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="StateMachineScriptParser.expression"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitExpression([NotNull] StateMachineScriptParser.ExpressionContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="StateMachineScriptParser.state_statement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitState_statement([NotNull] StateMachineScriptParser.State_statementContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="StateMachineScriptParser.state_branch"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitState_branch([NotNull] StateMachineScriptParser.State_branchContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="StateMachineScriptParser.event_statement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitEvent_statement([NotNull] StateMachineScriptParser.Event_statementContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="StateMachineScriptParser.transition"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitTransition([NotNull] StateMachineScriptParser.TransitionContext context);
}
} // namespace ZalmeFen.Procedure
