using System;
using Antlr4.Runtime.Misc;
using IErrorNode = Antlr4.Runtime.Tree.IErrorNode;
using ITerminalNode = Antlr4.Runtime.Tree.ITerminalNode;
using IToken = Antlr4.Runtime.IToken;
using ParserRuleContext = Antlr4.Runtime.ParserRuleContext;

namespace ZalmeFen.Procedure {
/// <summary>
/// This class provides an empty implementation of <see cref="IStateMachineScriptListener"/>,
/// which can be extended to create a listener which only needs to handle a subset
/// of the available methods.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.6.6")]
[System.CLSCompliant(false)]
public class StateMachineScriptBaseListener : IStateMachineScriptListener {
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.defState"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterDefState([NotNull] StateMachineScriptParser.DefStateContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.defState"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitDefState([NotNull] StateMachineScriptParser.DefStateContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.defState2"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterDefState2([NotNull] StateMachineScriptParser.DefState2Context context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.defState2"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitDefState2([NotNull] StateMachineScriptParser.DefState2Context context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.defBranch"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterDefBranch([NotNull] StateMachineScriptParser.DefBranchContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.defBranch"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitDefBranch([NotNull] StateMachineScriptParser.DefBranchContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.defBranch2"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterDefBranch2([NotNull] StateMachineScriptParser.DefBranch2Context context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.defBranch2"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitDefBranch2([NotNull] StateMachineScriptParser.DefBranch2Context context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.defEvent"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterDefEvent([NotNull] StateMachineScriptParser.DefEventContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.defEvent"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitDefEvent([NotNull] StateMachineScriptParser.DefEventContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.defTransition"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterDefTransition([NotNull] StateMachineScriptParser.DefTransitionContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.defTransition"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitDefTransition([NotNull] StateMachineScriptParser.DefTransitionContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.machine"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterMachine([NotNull] StateMachineScriptParser.MachineContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.machine"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitMachine([NotNull] StateMachineScriptParser.MachineContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.@namespace"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterNamespace([NotNull] StateMachineScriptParser.NamespaceContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.@namespace"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitNamespace([NotNull] StateMachineScriptParser.NamespaceContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.expression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterExpression([NotNull] StateMachineScriptParser.ExpressionContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.expression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitExpression([NotNull] StateMachineScriptParser.ExpressionContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.state_statement"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterState_statement([NotNull] StateMachineScriptParser.State_statementContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.state_statement"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitState_statement([NotNull] StateMachineScriptParser.State_statementContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.state_branch"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterState_branch([NotNull] StateMachineScriptParser.State_branchContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.state_branch"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitState_branch([NotNull] StateMachineScriptParser.State_branchContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.event_statement"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterEvent_statement([NotNull] StateMachineScriptParser.Event_statementContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.event_statement"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitEvent_statement([NotNull] StateMachineScriptParser.Event_statementContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="StateMachineScriptParser.transition"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterTransition([NotNull] StateMachineScriptParser.TransitionContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="StateMachineScriptParser.transition"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitTransition([NotNull] StateMachineScriptParser.TransitionContext context) { }

	/// <inheritdoc/>
	/// <remarks>The default implementation does nothing.</remarks>
	public virtual void EnterEveryRule([NotNull] ParserRuleContext context) { }
	/// <inheritdoc/>
	/// <remarks>The default implementation does nothing.</remarks>
	public virtual void ExitEveryRule([NotNull] ParserRuleContext context) { }
	/// <inheritdoc/>
	/// <remarks>The default implementation does nothing.</remarks>
	public virtual void VisitTerminal([NotNull] ITerminalNode node) { }
	/// <inheritdoc/>
	/// <remarks>The default implementation does nothing.</remarks>
	public virtual void VisitErrorNode([NotNull] IErrorNode node) { }
}
} // namespace ZalmeFen.Procedure
