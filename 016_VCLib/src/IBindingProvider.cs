/// <summary>A control that says which columns of a record it reads (to load them ahead into the record it is given).</summary>
public interface IBindingProvider
{
    NodeCollections.BindingResult GetBinding(App.Actions.ActionContext context);
}
