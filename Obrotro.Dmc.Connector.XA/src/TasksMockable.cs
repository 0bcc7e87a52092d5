using Obrotro.Dmc.Common;

/// <summary>
/// The farm SDK clients as the XA connector resolves them: the service contract plus the
/// settable address, binding and impersonation level and the WCF client state.
/// </summary>
public interface IFarmTasksMockable : ICustomBindingWcfClient, IWcfClient, IFarmTasks
{
}

public interface IZoneTasksMockable : ICustomBindingWcfClient, IWcfClient, IZoneTasks
{
}

public interface IServerTasksMockable : ICustomBindingWcfClient, IWcfClient, IServerTasks
{
}

public interface ILoadEvaluatorTasksMockable : ICustomBindingWcfClient, IWcfClient, ILoadEvaluatorTasks
{
}

public interface IAppTasksMockable : ICustomBindingWcfClient, IWcfClient, IAppTasks
{
}

public interface IAccountTasksMockable : ICustomBindingWcfClient, IWcfClient, IAccountTasks
{
}

public interface ISessionTasksMockable : ICustomBindingWcfClient, IWcfClient, ISessionTasks
{
}

public interface IAdministratorTasksMockable : ICustomBindingWcfClient, IWcfClient, IAdministratorTasks
{
}
