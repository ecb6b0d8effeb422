create table LoginUser (
    QQ nvarchar(20) primary key,
    PassWord nvarchar(50) not null,
    Email nvarchar(100),
    Random nvarchar(50),
    Logintime nvarchar(50),
    Logincount int default 0
);
