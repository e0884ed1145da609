// The user's permissions on the page: ClientSecurityManager.RegisterClientPermissions emits
// $securityManager.registerPermissions(<the user's UserRights as JSON>).
var $securityManager = {
    permissions: null,
    registerPermissions: function (permissions) {
        this.permissions = permissions;
    }
};
